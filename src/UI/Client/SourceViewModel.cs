using CommunityToolkit.Mvvm.ComponentModel;

namespace Flow_Capture_Connect.UI.Client;

/// <summary>
/// A source offered in the add-source panel; the id is split at its first underscore, as
/// StreamViewModel does ("NDI_Cam_1" gives type "NDI" and name "Cam_1").
/// </summary>
public class SourceViewModel : ObservableObject
{
    public string SourceId { get; }
    public string SourceType { get; }
    public string SourceName { get; }

    public SourceViewModel(string id)
    {
        string[] idSegments = id.Split("_", 2);
        SourceType = idSegments.FirstOrDefault();
        SourceName = idSegments.LastOrDefault();
        SourceId = id;
    }
}
