/*
 * Holds the expanded state of a collapsible panel, which starts collapsed. Both the command and
 * ShowHidePanel toggle it, so two calls return it to where it was.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Flow_Capture_Connect.UI.Client;

/// <summary>
/// Base of the collapsible panels; each ShowHidePanel call flips IsExpanded.
/// </summary>
public class ExpanderPanelViewModel : ObservableObject
{
    private bool _isExpanded;

    public bool IsExpanded
    {
        get => _isExpanded;
        set => SetProperty(ref _isExpanded, value);
    }

    public ICommand ShowHidePanelCommand { get; }

    public ExpanderPanelViewModel()
    {
        ShowHidePanelCommand = new RelayCommand(ShowHidePanel);
    }

    public void ShowHidePanel()
    {
        IsExpanded = !IsExpanded;
    }
}
