/*
 * View model for a category header in the download panel, carrying its label and the watermark
 * flag pushed in from the panel's switch.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Flow_Capture_Connect.UI.Transfers;

public class DownloadFormatCategoryGroup : ObservableObject
{
    private string _displayName;
    private bool _watermarkFiles;
    private const string ORIGINAL = "Original Files";

    public string DisplayName
    {
        get => _displayName;
        set => SetProperty(ref _displayName, value);
    }

    public bool WatermarkFiles
    {
        get => _watermarkFiles;
        set => SetProperty(ref _watermarkFiles, value);
    }

    public bool IsOrginial()
    {
        // True only for a non-blank name containing the constant, compared case-sensitively.
        return !string.IsNullOrWhiteSpace(_displayName) && _displayName.Contains(ORIGINAL);
    }
}
