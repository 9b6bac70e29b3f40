/*
 * Selectable format entry in the download panel, holding the file count and both candidate sizes
 * that the panel sums; ClickCommand flips IsSelected, and its change notification drives the
 * panel's summary.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Transfers;

public class DownloadFormatCategoryItem : ObservableObject
{
    private string _displayName;
    private bool _isSelected;

    public string DisplayName
    {
        get => _displayName;
        set => SetProperty(ref _displayName, value);
    }

    public bool IsSelected
    {
        get => _isSelected;
        set => SetProperty(ref _isSelected, value);
    }

    public uint Count { get; set; }

    public ulong WatermarkedSize { get; set; }

    public ulong NormalSize { get; set; }

    public string Category { get; set; }

    public ICommand ClickCommand { get; set; }

    public DownloadFormatCategoryItem()
    {
        ClickCommand = new RelayCommand(Click);
    }

    private void Click()
    {
        // Toggling through the property rather than the field is what raises PropertyChanged.
        IsSelected = !IsSelected;
    }
}
