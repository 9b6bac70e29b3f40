/*
 * Drives the settings view models against a fresh stream engine, checking that the menu opens and
 * closes the profile list and that adding, deleting, renaming and editing color profiles reach the
 * engine's stored data. Each test starts its own engine and builds a new service provider, so the
 * view model singletons are new for every test. Errors are checked through the messages recorded
 * by Engine.MessageBoxes rather than through shown dialogs.
 */
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Tests.Support;
using Flow_Capture_Connect.UI.Settings;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Flow_Capture_Connect.Tests;

public class SettingsTests
{
    /// <summary>
    /// Registers the messenger and both view models as singletons on a new provider, so each call
    /// gives the caller its own set of instances.
    /// </summary>
    private static IServiceProvider NewServices()
    {
        var services = new ServiceCollection();
        services.AddSingleton<IMessenger>(new StrongReferenceMessenger());
        services.AddSingleton<ColorProfileListViewModel>();
        services.AddSingleton<SettingsViewModel>();
        return services.BuildServiceProvider();
    }

    /// <summary>
    /// The add command creates a profile and selects it, so the selected profile is the one just
    /// added.
    /// </summary>
    private static ColorProfileViewModel AddProfile(ColorProfileListViewModel list)
    {
        list.StartAddingColorProfileCommand.Execute(null);
        return list.SelectedColorProfile;
    }

    [Fact]
    public void TheMenuItemShowsTheProfileListAndGoingBackClearsIt()
    {
        Engine.NewStreamEngine(Array.Empty<string>());
        var settings = NewServices().GetRequiredService<SettingsViewModel>();

        // Single also asserts that the menu has exactly one entry.
        settings.SelectedMenuItem = Assert.Single(settings.MenuItems);
        Assert.True(settings.ColorProfileListViewModel.IsVisible);

        settings.ColorProfileListViewModel.GoBackCommand.Execute(null);
        Assert.Null(settings.SelectedMenuItem);
        Assert.False(settings.ColorProfileListViewModel.IsVisible);
    }

    [Fact]
    public void AddingAProfileListsAndSelectsItAndDeletingItLeavesNothingSelected()
    {
        Engine.NewStreamEngine(Array.Empty<string>());
        var list = NewServices().GetRequiredService<ColorProfileListViewModel>();
        Assert.False(list.HasSelectedColorProfile);

        ColorProfileViewModel profile = AddProfile(list);
        Assert.True(list.HasSelectedColorProfile);
        Assert.Contains(profile, list.ColorProfiles);
        // The engine's id list must match the view model's single profile exactly, with nothing
        // left over.
        Assert.Equal(new[] { profile.ProfileId }, StreamConfigurationModel.GetColorProfileIds(StreamConfigurationModel.streamContext));

        profile.DeleteCommand.Execute(null);
        Assert.Empty(list.ColorProfiles);
        Assert.True(list.HasNotSelectedColorProfile);
        Assert.Empty(StreamConfigurationModel.GetColorProfileIds(StreamConfigurationModel.streamContext));
        // The rebuild's placeholder has no profile behind it: it must not ask the engine.
        Assert.Empty(Engine.MessageBoxes.Messages);
    }

    [Fact]
    public void RenamingKeepsTheValuesAndAnExistingNameIsRefused()
    {
        Engine.NewStreamEngine(Array.Empty<string>());
        IServiceProvider services = NewServices();
        var list = services.GetRequiredService<ColorProfileListViewModel>();
        ColorProfileViewModel profile = AddProfile(list);
        profile.PrimariesViewModel.SelectedOptionId = 9;

        profile.NewProfileId = "Studio";
        profile.RenameCommand.Execute(null);
        Assert.Equal("Studio", profile.ProfileId);
        // A new view model built for the new id reads back 9, so the stored values moved with the
        // rename instead of staying under the old id.
        Assert.Equal(9, new ColorProfileViewModel(services, "Studio").PrimariesViewModel.SelectedOptionId);

        ColorProfileViewModel other = AddProfile(list);
        string otherId = other.ProfileId;
        other.NewProfileId = "Studio";
        other.RenameCommand.Execute(null);
        // A refused rename keeps the old id and records exactly one message.
        Assert.Equal(otherId, other.ProfileId);
        Assert.Equal("Unable to rename a color profile to a name that already exists.",
            Assert.Single(Engine.MessageBoxes.Messages));

        // A cleared id box.
        other.NewProfileId = "";
        // With an empty id the engine itself refuses; only the last message is checked, by its
        // error-code suffix.
        other.RenameCommand.Execute(null);
        Assert.Equal(otherId, other.ProfileId);
        Assert.EndsWith("DORMEBEX_STREAM_ERROR_INVALID_ARGS", Engine.MessageBoxes.Messages[^1]);
    }

    [Fact]
    public void ChangedValuesAreSavedAndReadBackForTheSameProfile()
    {
        string dir = Engine.NewStreamEngine(new[] { "NDI_Cam_1" });
        IServiceProvider services = NewServices();
        ColorProfileViewModel profile = AddProfile(services.GetRequiredService<ColorProfileListViewModel>());
        profile.PrimariesViewModel.SelectedOptionId = 9;
        profile.LuminanceMaxViewModel.Value = "1000.5";
        profile.LuminanceMaxViewModel.FilterAndCommit();

        // No config file update is called here, so the values must already be saved when the
        // context is re-created from the directory, and the read-back comes from that saved data.
        StreamConfigurationModel.streamContext = StreamConfigurationModel.Create(dir);
        var readBack = new ColorProfileViewModel(services, profile.ProfileId);
        Assert.Equal(9, readBack.PrimariesViewModel.SelectedOptionId);
        Assert.Equal("1000.5", readBack.LuminanceMaxViewModel.CommittedValue);

        // The source id is the one passed to NewStreamEngine, and the whole sequence must record
        // no message.
        StreamConfigurationModel.SetColorProfileForSourceId(StreamConfigurationModel.streamContext, "NDI_Cam_1", profile.ProfileId);
        Assert.Equal(profile.ProfileId, StreamConfigurationModel.GetColorProfileForSourceId(StreamConfigurationModel.streamContext, "NDI_Cam_1"));
        Assert.Empty(Engine.MessageBoxes.Messages);
    }
}
