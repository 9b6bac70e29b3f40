/*
 * Calls the stream configuration model directly against a fresh engine. It checks that a bitrate,
 * a color profile's data and the source-to-profile mapping survive a config file save and a new
 * Create on the same directory, and that engine failures arrive as recorded messages.
 */
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Tests.Support;
using Xunit;

namespace Flow_Capture_Connect.Tests;

public class StreamEngineTests
{
    /// <summary>
    /// Hides the support Engine class inside this class, which is why that class is written as
    /// Support.Engine below. The getter reads streamContext on each access, so it follows the
    /// context that Create replaces.
    /// </summary>
    private static IntPtr Engine => StreamConfigurationModel.streamContext;

    [Fact]
    public void SettingsAndColourProfilesSurviveASaveAndASecondCreate()
    {
        string dir = Support.Engine.NewStreamEngine(new[] { "NDI_Cam_1" });
        StreamConfigurationModel.SetBitrateForSourceId(Engine, "NDI_Cam_1", 8000);
        string profile = StreamConfigurationModel.CreateColorProfileWithDefaultId(Engine);
        StreamConfigurationModel.SetDataForColorProfileId(Engine, profile,
            new ColorProfileModel { colorPrimaries = 9, hdrLuminanceMax = 1000f, hdrMaxCll = 400 });
        StreamConfigurationModel.SetColorProfileForSourceId(Engine, "NDI_Cam_1", profile);
        // Saves to the directory that the Create below reads back from.
        StreamConfigurationModel.UpdateConfigFile(Engine);

        StreamConfigurationModel.streamContext = StreamConfigurationModel.Create(dir);

        Assert.Equal(8000, StreamConfigurationModel.GetBitrateForSourceId(Engine, "NDI_Cam_1"));
        Assert.Equal(profile, StreamConfigurationModel.GetColorProfileForSourceId(Engine, "NDI_Cam_1"));
        ColorProfileModel data = StreamConfigurationModel.GetDataForColorProfileId(Engine, profile);
        Assert.Equal(9, data.colorPrimaries);
        Assert.Equal(1000f, data.hdrLuminanceMax);
        Assert.Equal(400, data.hdrMaxCll);
        Assert.Empty(Support.Engine.MessageBoxes.Messages);
    }

    [Fact]
    public void EngineErrorsReachTheMessageBoxWithTheirMessage()
    {
        Support.Engine.NewStreamEngine(new[] { "NDI_Cam_1" });
        string first = StreamConfigurationModel.CreateColorProfileWithDefaultId(Engine);
        string second = StreamConfigurationModel.CreateColorProfileWithDefaultId(Engine);

        Assert.False(StreamConfigurationModel.RenameColorProfileWithId(Engine, second, first));
        Assert.Equal("Unable to rename a color profile to a name that already exists.",
            Assert.Single(Support.Engine.MessageBoxes.Messages));

        Support.Engine.MessageBoxes.Messages.Clear();
        // A source the engine was not started with reads as 0 and records a message ending in that
        // error code's name.
        Assert.Equal(0, StreamConfigurationModel.GetBitrateForSourceId(Engine, "NDI_Missing"));
        Assert.EndsWith("ERROR CODE: DORMEBEX_STREAM_ERROR_NO_SOURCE", Assert.Single(Support.Engine.MessageBoxes.Messages));
    }
}
