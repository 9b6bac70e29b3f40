/*
 * One selectable entry of the source filter. A click only sends a SourceFilterItemClickMessage
 * that carries this item through the app's messenger. IsSelected is not changed by the click
 * itself.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Microsoft.Extensions.DependencyInjection;

namespace Flow_Capture_Connect.UI.Client;

/// <summary>
/// One entry of the source filter; Value is matched against the lower-cased source type.
/// </summary>
public class SourceFilterItemViewModel : ObservableObject
{
    private bool _isSelected;

    public string DisplayName { get; set; }
    public string Value { get; set; }

    public bool IsSelected
    {
        get => _isSelected;
        set => SetProperty(ref _isSelected, value);
    }

    public ICommand ClickCommand { get; }

    public SourceFilterItemViewModel()
    {
        ClickCommand = new RelayCommand(Click);
    }

    private void Click()
    {
        // The item itself is the message payload.
        App.Current.Services.GetRequiredService<IMessenger>().Send(new SourceFilterItemClickMessage(this));
    }
}
