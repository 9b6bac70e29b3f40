/*
 * Exposes three on/off feature switches as observable properties, so bound views refresh when one
 * changes, and each switch starts enabled. The static factory builds a single instance and stores
 * it in a public static field, where other code reaches it.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Flow_Capture_Connect.Models;

public class DormebexConnectFeaturesModel : ObservableObject
{
    /// <summary>
    /// Shared instance stays null until CreateDormebexConnectFeaturesModel runs; calling that again
    /// replaces it, and bindings to the old instance stop seeing changes.
    /// </summary>
    public static DormebexConnectFeaturesModel? dormebexConnectFeaturesModel;

    public DormebexConnectFeaturesModel()
    {
        LiveStreamingEnabled = true;
        TransferEnabled = true;
        WatchFoldersEnabled = true;
    }

    public static void CreateDormebexConnectFeaturesModel()
    {
        dormebexConnectFeaturesModel = new DormebexConnectFeaturesModel();
    }

    private bool _liveStreamingEnabled;

    public bool LiveStreamingEnabled
    {
        get => _liveStreamingEnabled;
        // SetProperty raises a change notification only when the new value differs from the stored
        // one, so assigning the same value again is silent.
        set => SetProperty(ref _liveStreamingEnabled, value);
    }

    private bool _transferEnabled;

    public bool TransferEnabled
    {
        get => _transferEnabled;
        set => SetProperty(ref _transferEnabled, value);
    }

    private bool _watchFoldersEnabled;

    public bool WatchFoldersEnabled
    {
        get => _watchFoldersEnabled;
        set => SetProperty(ref _watchFoldersEnabled, value);
    }
}
