/*
 * Tests the live streams page against a test stream engine: pairing destinations, linking and
 * removing sources, filtering sources, starting and stopping streams, and saving per-stream
 * options. Each test makes a fresh engine from a list of source names and works through view
 * models that share the test's own messenger. Messages are sent by hand where the UI would send
 * them. Results are checked both on the view models and in what the engine saved, often by opening
 * the returned configuration folder again with StreamConfigurationModel.Create. The Pair and
 * PlayOrStop helpers repeat the engine calls the UI makes.
 */
using System.Reflection;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Resources;
using Flow_Capture_Connect.Tests.Support;
using Flow_Capture_Connect.UI.Client;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Flow_Capture_Connect.Tests;

public class LiveStreamsTests
{
    /// <summary>
    /// Expected end of every message box text for a source the engine does not know.
    /// </summary>
    private const string NoSource = "ERROR CODE: DORMEBEX_STREAM_ERROR_NO_SOURCE";

    /// <summary>
    /// Read on each use, so it follows the context that NewStreamEngine or a test puts in place.
    /// </summary>
    private static IntPtr Handle => StreamConfigurationModel.streamContext;

    /// <summary>
    /// xUnit creates a new class instance for each test, so every test gets its own messenger and
    /// registrations.
    /// </summary>
    private readonly StrongReferenceMessenger _messenger = new();

    /// <summary>
    /// Registers the page and its panels as singletons sharing the test's messenger, so the page's
    /// AddNewConnection and DestinationList are the same instances the messages reach.
    /// </summary>
    private LiveStreamsViewModel NewPage()
    {
        var services = new ServiceCollection();
        services.AddSingleton<IMessenger>(_messenger);
        services.AddSingleton<AddNewConnectionViewModel>();
        services.AddSingleton<DestinationListViewModel>();
        services.AddSingleton<LiveStreamsViewModel>();
        return services.BuildServiceProvider().GetRequiredService<LiveStreamsViewModel>();
    }

    /// <summary>
    /// Pairs a destination the way the new-connection panel does: a code, then a poll.
    /// </summary>
    private static string Pair()
    {
        string code = StreamConfigurationModel.GetUserCode(Handle);
        // A poll result of 0 means the pairing went through; the tests below then find the code
        // among the output ids.
        Assert.Equal(0, StreamConfigurationModel.PollForToken(Handle, IntPtr.Zero, IntPtr.Zero));
        return code;
    }

    /// <summary>
    /// The model calls PlayOrStopStreaming makes, with the members its WPF-bound helpers set.
    /// </summary>
    private static void PlayOrStop(StreamViewModel stream)
    {
        // An availability result of 0 means available; toggling happens only then, while the
        // status is read back in both cases.
        stream.IsAvailable = StreamConfigurationModel.GetAvailableForSourceId(Handle, stream.SourceId) == 0;
        if (stream.IsAvailable)
        {
            StreamConfigurationModel.ToggleStreamStatus(Handle, stream.SourceId, stream.DestinationId);
        }
        stream.StreamStatus = StreamConfigurationModel.GetStreamStatus(Handle, stream.SourceId, stream.DestinationId);
    }

    [Fact]
    public async Task PairingShowsAnEngineCodeAndItsPollAddsTheDestination()
    {
        Engine.NewStreamEngine(new[] { "NDI_Cam_1" });
        var page = NewPage();
        bool added = false;
        // Set when the panel announces a new connection after its poll.
        _messenger.Register<StreamConnectionAddedMessage>(this, (_, _) => added = true);

        await page.ActivateAsync(null);
        string code = page.AddNewConnection.ConnectionCode;
        Assert.True(page.AddNewConnection.IsVisible);
        Assert.False(string.IsNullOrEmpty(code));

        // The panel polls on the sixth tick of its one-second timer.
        bool listed = SpinWait.SpinUntil(() => added && page.DestinationList.OutputIds.Count == 1, TimeSpan.FromSeconds(15));
        await page.DesactivateAsync();

        Assert.True(listed);
        // A paired destination is named by its pairing code.
        Assert.Equal(code, Assert.Single(page.DestinationList.OutputIds).AssetName);
        Assert.Equal(new[] { code }, StreamConfigurationModel.GetOutputIds(Handle));
        Assert.False(page.AddNewConnection.IsVisible);
        Assert.Empty(Engine.MessageBoxes.Messages);
    }

    [Fact]
    public void ThePanelPollsOnlyOnEverySixthTickAlsoAfterAPoll()
    {
        Engine.NewStreamEngine(new[] { "NDI_Cam_1" });
        // The panel is built alone, without the page.
        var panel = new AddNewConnectionViewModel(new ServiceCollection().AddSingleton<IMessenger>(_messenger).BuildServiceProvider());
        int added = 0;
        _messenger.Register<StreamConnectionAddedMessage>(this, (_, _) => added++);

        // The ticks of its timer: the sixth polls and pairs, the twelfth polls with no code left.
        var tick = typeof(AddNewConnectionViewModel).GetMethod("OnElapsed", BindingFlags.NonPublic | BindingFlags.Instance)!;
        for (int i = 0; i < 12; i++) tick.Invoke(panel, new object[] { null, null });

        // Only one connection: the twelfth tick finds no pending code and adds nothing.
        Assert.Equal(1, added);
        Assert.Single(StreamConfigurationModel.GetOutputIds(Handle));
    }

    [Fact]
    public async Task TheNewConnectionPanelOpensByItselfOnlyWithoutADestination()
    {
        Engine.NewStreamEngine(new[] { "NDI_Cam_1" });
        // Paired before the page exists, so the panel stays closed and the add button shows.
        Pair();
        var page = NewPage();

        await page.ActivateAsync(null);
        Assert.False(page.AddNewConnection.IsVisible);
        Assert.True(page.AddConnectionButtonVisible);

        page.ShowNewConnectionCommand.Execute(null);
        Assert.True(page.AddNewConnection.IsVisible);
        Assert.False(page.AddConnectionButtonVisible);
        Assert.False(string.IsNullOrEmpty(page.AddNewConnection.ConnectionCode));

        _messenger.Send(new HideNewConnectionViewMessage());
        Assert.False(page.AddNewConnection.IsVisible);
        Assert.True(page.AddConnectionButtonVisible);
        // Hiding the panel clears its code to an empty string.
        Assert.Equal("", page.AddNewConnection.ConnectionCode);

        // Leaving the page closes the panel as its X does.
        page.ShowNewConnectionCommand.Execute(null);
        await page.DesactivateAsync();
        Assert.False(page.AddNewConnection.IsVisible);
        Assert.True(page.AddConnectionButtonVisible);
    }

    [Fact]
    public void AddingASourceToTheSelectedDestinationLinksSavesAndListsIt()
    {
        // The returned folder is used later to read back what was saved.
        string dir = Engine.NewStreamEngine(new[] { "NDI_Cam_1", "Display_Main" });
        string code = Pair();
        var list = new DestinationListViewModel(_messenger);
        list.UpdateOutputList();
        DestinationViewModel destination = Assert.Single(list.OutputIds);
        // What the destination's select command sends.
        _messenger.Send(new HideAddConnectionButtonMessage(destination));

        // Opening the panel with no source selected leaves CanAddSource false.
        list.ShowAddStreamPanelCommand.Execute(null);
        Assert.True(list.AddStreamPanelVisible);
        Assert.False(list.CanAddSource);
        list.SelectedSource = list.Sources.Single(s => s.SourceId == "NDI_Cam_1");
        list.AddSourceCommand.Execute(null);

        Assert.Equal("NDI_Cam_1", Assert.Single(destination.StreamSources).SourceId);
        Assert.True(destination.ShowSourcesPanel);
        Assert.False(list.AddStreamPanelVisible);
        // Read through a new context from the folder, so the link must have been saved, not just
        // held in memory.
        Assert.Equal(new[] { "NDI_Cam_1" }, StreamConfigurationModel.GetSourceIdsForOutputId(StreamConfigurationModel.Create(dir), code));
    }

    [Fact]
    public void ARebuiltListOrADeletedSelectionLeavesNoDestinationToAddASourceTo()
    {
        Engine.NewStreamEngine(new[] { "NDI_Cam_1" });
        Pair();
        Pair();
        var list = new DestinationListViewModel(_messenger);
        list.UpdateOutputList();
        _messenger.Send(new HideAddConnectionButtonMessage(list.OutputIds[0]));
        // Selecting a destination shows the add-stream button.
        Assert.True(list.AddStreamButtonVisible);

        // As after a pairing: the list is rebuilt.
        list.UpdateOutputList();
        // Rebuilding the list drops the selection and with it the button.
        Assert.Null(list.SelectedDestination);
        Assert.False(list.AddStreamButtonVisible);

        _messenger.Send(new HideAddConnectionButtonMessage(list.OutputIds[0]));
        _messenger.Send(new HideAddConnectionButtonMessage(list.OutputIds[1]));
        // The second destination, which is the one selected, is deleted.
        _messenger.Send(new DeleteDestinationMessage(list.OutputIds[1]));
        list.StopPolling();
        // What closing a stream's options on the first destination sends.
        _messenger.Send(new StreamViewPanelCollapsedMessage(null));
        // Collapsing a stream's options brings no button back once the selected destination is
        // gone.
        Assert.False(list.AddStreamButtonVisible);
    }

    [Fact]
    public void TheSourceFilterKeepsOnlyItsTypeUntilThePanelReopens()
    {
        // Four sources of three types, with the two DeckLink ones apart.
        Engine.NewStreamEngine(new[] { "NDI_Cam_1", "DeckLink_Card 1", "Window_Editor", "DeckLink_Card 2" });
        var list = new DestinationListViewModel(_messenger);
        list.ShowAddStreamPanelCommand.Execute(null);
        SourceFilterItemViewModel deckLink = list.SourceFilterItems.Single(f => f.Value == "decklink");

        _messenger.Send(new SourceFilterItemClickMessage(deckLink));

        // Only the chosen type remains, in its original order.
        Assert.Equal(new[] { "DeckLink_Card 1", "DeckLink_Card 2" }, list.Sources.Select(s => s.SourceId));
        Assert.Same(deckLink, list.SourceFilter);
        Assert.Same(deckLink, Assert.Single(list.SourceFilterItems, f => f.IsSelected));

        // Reopening the panel resets the filter to "all" and lists every source again.
        list.ShowAddStreamPanelCommand.Execute(null);
        Assert.Equal(4, list.Sources.Count);
        Assert.Equal("all", list.SourceFilter.Value);
    }

    [Fact]
    public void DeletingADestinationRemovesItSavesAndAsksForTheAddButtonOnceTheLastIsGone()
    {
        string dir = Engine.NewStreamEngine(new[] { "NDI_Cam_1" });
        string first = Pair();
        string second = Pair();
        var page = NewPage();
        DestinationListViewModel list = page.DestinationList;
        list.UpdateOutputList();

        // Deletes one of two destinations; the other stays in the list and in the saved file.
        _messenger.Send(new DeleteDestinationMessage(list.OutputIds.Single(d => d.AssetName == first)));
        list.StopPolling();
        Assert.Equal(second, Assert.Single(list.OutputIds).AssetName);
        Assert.Equal(new[] { second }, StreamConfigurationModel.GetOutputIds(StreamConfigurationModel.Create(dir)));
        // The page's add-connection button stays hidden while any destination remains.
        Assert.False(page.AddConnectionButtonVisible);

        _messenger.Send(new DeleteDestinationMessage(list.OutputIds[0]));
        list.StopPolling();
        Assert.Empty(list.OutputIds);
        // The button comes back only after the last destination is removed.
        Assert.True(page.AddConnectionButtonVisible);
    }

    [Fact]
    public void DeletingAStreamSourceUnlinksItSavesAndRefillsItsDestination()
    {
        string dir = Engine.NewStreamEngine(new[] { "NDI_Cam_1", "Display_Main" });
        string code = Pair();
        StreamConfigurationModel.AddOutputToSource(Handle, "NDI_Cam_1", code);
        // Both sources are linked in the engine before the page is built.
        StreamConfigurationModel.AddOutputToSource(Handle, "Display_Main", code);
        var page = NewPage();
        page.DestinationList.UpdateOutputList();
        DestinationViewModel destination = page.DestinationList.OutputIds[0];
        // Loads the destination's linked sources into StreamSources.
        destination.FillStreamSources();

        // What the stream's delete command sends.
        _messenger.Send(new DeleteDestinationSourceMessage(destination.StreamSources.Single(s => s.SourceId == "NDI_Cam_1")));

        Assert.Equal("Display_Main", Assert.Single(destination.StreamSources).SourceId);
        // The unlink is saved: a fresh context lists only the remaining source.
        Assert.Equal(new[] { "Display_Main" }, StreamConfigurationModel.GetSourceIdsForOutputId(StreamConfigurationModel.Create(dir), code));
    }

    [Fact]
    public void TogglingALinkedSourceChangesItsStatusAndTheActiveStreamCount()
    {
        Engine.NewStreamEngine(new[] { "NDI_Cam_1" });
        string code = Pair();
        StreamConfigurationModel.AddOutputToSource(Handle, "NDI_Cam_1", code);
        // Arguments are the source id, then the destination code.
        var stream = new StreamViewModel("NDI_Cam_1", code);

        // The first toggle starts the stream, and both the stream and its destination report
        // streaming with a count of 1.
        PlayOrStop(stream);
        Assert.True(stream.IsStreaming);
        Assert.True(new DestinationViewModel(code).IsStreaming);
        Assert.Equal(1, StreamConfigurationModel.GetNumActiveStreams(Handle));
        Assert.Equal(1, StreamConfigurationModel.GetNumActiveSourcesForOutputId(Handle, code));

        // The second toggle stops it and the active count drops back to 0.
        PlayOrStop(stream);
        Assert.True(stream.IsNotStreaming);
        Assert.Equal(0, StreamConfigurationModel.GetNumActiveStreams(Handle));
        Assert.Empty(Engine.MessageBoxes.Messages);
    }

    [Fact]
    public void ASourceThatLeftTheListIsNotToggledAndAnUnknownOneReportsItsError()
    {
        string dir = Engine.NewStreamEngine(new[] { "NDI_Cam_1" });
        string code = Pair();
        StreamConfigurationModel.AddOutputToSource(Handle, "NDI_Cam_1", code);
        var stream = new StreamViewModel("NDI_Cam_1", code);
        File.WriteAllText(Path.Combine(dir, "sources.txt"), "");
        // An empty sources list, once reloaded, drops NDI_Cam_1, so the stream reads as
        // unavailable, is not toggled and shows no message box.
        StreamConfigurationModel.UpdateSourcesAndOutputs(Handle);

        PlayOrStop(stream);
        Assert.True(stream.IsNotAvailable);
        Assert.True(stream.IsNotStreaming);
        Assert.Empty(Engine.MessageBoxes.Messages);

        var unknown = new StreamViewModel("NDI_Ghost", code);
        // Cleared first so only messages from the unknown source are checked, and each must end
        // with NoSource.
        Engine.MessageBoxes.Messages.Clear();
        PlayOrStop(unknown);
        Assert.False(unknown.IsStreaming);
        Assert.NotEmpty(Engine.MessageBoxes.Messages);
        Assert.All(Engine.MessageBoxes.Messages, m => Assert.EndsWith(NoSource, m));
    }

    [Fact]
    public void StreamOptionsAreSavedAndReadBackByANewStreamViewModel()
    {
        // The arguments after the sources name the audio devices offered.
        string dir = Engine.NewStreamEngine(new[] { "NDI_Cam_1" }, "Mic 1", "Mic 2");
        string profile = StreamConfigurationModel.CreateColorProfileWithDefaultId(Handle);
        var stream = new StreamViewModel("NDI_Cam_1", "");

        // Each setting is written to the engine as it is set; nothing is saved explicitly.
        stream.BitrateViewModel.SelectedOptionId = 8000;
        stream.ResolutionViewModel.SelectedOptionId = 720;
        stream.ColorProfileViewModel.SelectedOptionValue = profile;
        // One step up reads back as 50 and one step down as -1.
        stream.AudioOffsetViewModel.IncreaseValueCommand.Execute(null);
        stream.ReferenceLevelViewModel.DecreaseValueCommand.Execute(null);
        stream.LocalAudioDeviceViewModel.SelectedOptionValue = "Mic 2";

        // A fresh context from the folder, so the second view model sees only what was saved.
        StreamConfigurationModel.streamContext = StreamConfigurationModel.Create(dir);
        var again = new StreamViewModel("NDI_Cam_1", "");
        Assert.Equal("Mic 2", again.LocalAudioDeviceViewModel.SelectedOptionValue);
        Assert.Equal(8000, again.BitrateViewModel.SelectedOptionId);
        Assert.Equal(720, again.ResolutionViewModel.SelectedOptionId);
        Assert.Equal(profile, again.ColorProfileViewModel.SelectedOptionValue);
        Assert.Equal(50, again.AudioOffsetViewModel.Value);
        Assert.Equal(-1, again.ReferenceLevelViewModel.Value);
        Assert.Empty(Engine.MessageBoxes.Messages);
    }

    [Fact]
    public void NoneClearsTheAudioDeviceAndColourProfileAndAnUnlistedDeviceShowsAsNone()
    {
        string dir = Engine.NewStreamEngine(new[] { "NDI_Cam_1" }, "Mic 1");
        string profile = StreamConfigurationModel.CreateColorProfileWithDefaultId(Handle);
        // The profile and Mic 1 are linked first, so clearing them can be seen.
        StreamConfigurationModel.SetColorProfileForSourceId(Handle, "NDI_Cam_1", profile);
        StreamConfigurationModel.AddAudioDeviceToSource(Handle, "NDI_Cam_1", "Mic 1");
        var stream = new StreamViewModel("NDI_Cam_1", "");
        Assert.Equal("Mic 1", stream.LocalAudioDeviceViewModel.SelectedOptionValue);

        // Choosing None stores an empty string for both settings.
        stream.ColorProfileViewModel.SelectedOptionValue = Strings.DropdownViewNone;
        stream.LocalAudioDeviceViewModel.SelectedOptionValue = Strings.DropdownViewNone;
        Assert.Equal("", StreamConfigurationModel.GetColorProfileForSourceId(Handle, "NDI_Cam_1"));
        Assert.Equal("", StreamConfigurationModel.GetAudioDeviceForSource(Handle, "NDI_Cam_1"));

        StreamConfigurationModel.AddAudioDeviceToSource(Handle, "NDI_Cam_1", "Mic 1");
        // Relinks Mic 1 and then offers only Mic 3, so a new view model shows a linked device that
        // isn't listed as None.
        File.WriteAllText(Path.Combine(dir, "audio_devices.txt"), "Mic 3\n");
        Assert.Equal(Strings.DropdownViewNone, new StreamViewModel("NDI_Cam_1", "").LocalAudioDeviceViewModel.SelectedOptionValue);
    }
}
