/*
 * Tests the toolbar and main window checked state, navigation, sign-in and sign-out through the
 * app menu and login page, and the about page's version status. Navigation goes to a recording
 * stub, so each test asserts the exact sequence of pages requested. Tests that need native state
 * start the transfer contexts first and reset anything they change in finally blocks.
 */
using System.Reflection;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Resources;
using Flow_Capture_Connect.Services;
using Flow_Capture_Connect.Tests.Support;
using Flow_Capture_Connect.UI.Client;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Flow_Capture_Connect.Tests;

public class AppMenuTests
{
    /// <summary>
    /// Records each NavigateAsync view name in order and ignores dialogs, so a test can assert
    /// exactly which pages were requested.
    /// </summary>
    private class RecordingNavigation : INavigationService
    {
        public List<string> Pages { get; } = new();

        public Task NavigateAsync(string viewName, object parameter)
        {
            Pages.Add(viewName);
            return Task.CompletedTask;
        }

        public Task ShowDialogAsync(string viewName, object parameter) => Task.CompletedTask;
    }

    [Fact]
    public void ToolbarClickUnchecksTheOtherItemsAndNavigatesAndStreamingDrivesTheLiveIndicator()
    {
        DormebexConnectFeaturesModel.CreateDormebexConnectFeaturesModel();
        // A messenger private to this test, shared only with the window view model under test.
        var messenger = new StrongReferenceMessenger();
        var navigation = new RecordingNavigation();
        var menu = new AppMenuToolbarItemViewModel(navigation);
        var window = new MainWindowViewModel(messenger, navigation,
            new TitleBarViewModel(new ServiceCollection().BuildServiceProvider()), menu);
        // The live streams item starts as the checked one.
        Assert.True(window.LiveStreamsItem.IsChecked);

        // What ToolBarItemViewModel's click does before it sends the message.
        window.TransfersItem.IsChecked = true;
        // Clicking Transfers unchecks Live streams and requests TransfersModuleView.
        messenger.Send(new ToolBarItemClickMessage(window.TransfersItem));
        Assert.False(window.LiveStreamsItem.IsChecked);
        Assert.Equal(new[] { "TransfersModuleView" }, navigation.Pages);

        menu.IsChecked = true;
        // The menu item unchecks Transfers but navigates nowhere, so one page is still recorded.
        messenger.Send(new ToolBarItemClickMessage(menu));
        Assert.False(window.TransfersItem.IsChecked);
        Assert.Single(navigation.Pages);

        window.LiveStreamsItem.IsChecked = true;
        messenger.Send(new ToolBarItemClickMessage(window.LiveStreamsItem));
        Assert.False(menu.IsChecked);
        // [^1] is the last page recorded.
        Assert.Equal("LiveStreamsView", navigation.Pages[^1]);

        // The streaming messages alone switch the window's live indicator on and off.
        messenger.Send(new StreamingActivatedMessage());
        Assert.True(window.IsLive);
        messenger.Send(new StreamingDeactivatedMessage());
        Assert.False(window.IsLive);
    }

    [Fact]
    public async Task MenuClickReadsTheSignInStateWhichTheLoginPageSetsBeforeReturningToItsPage()
    {
        Engine.StartTransferContexts();
        // Disconnecting first makes the test start signed out.
        MileTraModel.Disconnect();
        var navigation = new RecordingNavigation();
        var menu = new AppMenuToolbarItemViewModel(navigation);
        // Each click reads the current sign-in state into IsLogged and IsNotLogged.
        menu.ClickCommand.Execute(null);
        Assert.True(menu.IsNotLogged);
        Assert.False(menu.IsLogged);

        var login = new LoginViewModel(navigation);
        // The argument is the page to return to; once sign-in completes, the code and verification
        // URI are filled and that page is requested.
        await login.ActivateAsync("TransfersModuleView");

        Assert.False(string.IsNullOrEmpty(login.UserCode));
        Assert.False(string.IsNullOrEmpty(login.VerificationUri));
        Assert.Equal(new[] { "TransfersModuleView" }, navigation.Pages);
        menu.ClickCommand.Execute(null);
        Assert.True(menu.IsLogged);
        Assert.False(menu.IsNotLogged);

        string firstCode = login.UserCode;
        // Retry fetches a different code and navigates back to the same page a second time.
        login.RetryCommand.Execute(null);
        Assert.NotEqual(firstCode, login.UserCode);
        Assert.Equal(new[] { "TransfersModuleView", "TransfersModuleView" }, navigation.Pages);
    }

    [Fact]
    public async Task AFailedDeviceRequestShowsNoCodeUntilRetrySignsIn()
    {
        Engine.StartTransferContexts();
        var navigation = new RecordingNavigation();
        var login = new LoginViewModel(navigation);
        // Zeroing the context makes the device request fail; the finally block restores it so
        // Retry and later tests use the real context.
        nint context = MileTraModel.mileTraContext;
        MileTraModel.mileTraContext = IntPtr.Zero;
        try
        {
            await login.ActivateAsync("TransfersModuleView");
        }
        finally
        {
            MileTraModel.mileTraContext = context;
        }
        // A failed request leaves no code and requests no page.
        Assert.Null(login.UserCode);
        Assert.Empty(navigation.Pages);

        login.RetryCommand.Execute(null);
        Assert.False(string.IsNullOrEmpty(login.UserCode));
        Assert.Equal(new[] { "TransfersModuleView" }, navigation.Pages);
    }

    [Fact]
    public async Task TheMenuLogoutSignsOutSoTheMenuOffersLoginAndTheLoginPageSignsInAgain()
    {
        Engine.StartTransferContexts();
        // Signs in first through a separate recorder, so that navigation is not counted in the
        // assertions below.
        await new LoginViewModel(new RecordingNavigation()).ActivateAsync("LiveStreamsView");
        var navigation = new RecordingNavigation();
        var menu = new AppMenuToolbarItemViewModel(navigation);
        // ItemClickCommand reaches App for the messenger: here it is a command that does nothing.
        typeof(ToolBarItemViewModel).GetField("<ItemClickCommand>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance)!
            .SetValue(menu, new RelayCommand<string>(_ => { }));

        // Awaited through IAsyncRelayCommand so the asserts run after logout has finished; logout
        // requests LiveStreamsView.
        await ((IAsyncRelayCommand)menu.LogoutCommand).ExecuteAsync(null);
        Assert.Equal(new[] { "LiveStreamsView" }, navigation.Pages);
        menu.ClickCommand.Execute(null);
        Assert.True(menu.IsNotLogged);
        // While signed out, the batch request returns null and raises exactly one message box with
        // the missing-credentials code.
        Assert.Null(SolroVanModel.CreateDownloadBatchForCompanies("company-1"));
        Assert.EndsWith("ERROR CODE: SOLROVAN_ERROR_MISSING_CREDENTIALS", Assert.Single(Engine.MessageBoxes.Messages));

        // Signing in again through the login page lets the same call succeed.
        await new LoginViewModel(navigation).ActivateAsync("LiveStreamsView");
        menu.ClickCommand.Execute(null);
        Assert.True(menu.IsLogged);
        Assert.NotNull(SolroVanModel.CreateDownloadBatchForCompanies("company-1"));
    }

    /// <summary>
    /// No latest version means up to date; a latest version alone means outdated; a latest version
    /// and the required flag together mean a forced update.
    /// </summary>
    [Theory]
    [InlineData(null, null, nameof(Strings.VersionStatusUpToDate))]
    [InlineData("99.0.0.0", null, nameof(Strings.VersionStatusOutdated))]
    [InlineData("99.0.0.0", "1", nameof(Strings.VersionStatusForceUpdate))]
    public async Task AboutPageReportsTheVersionStatusAndARequiredUpdateLocksTheMenu(string latest, string required, string status)
    {
        Engine.StartTransferContexts();
        // Passing null for both values sets no newer version and no required update.
        Engine.SetNativeVariable("MILETRA_LATEST_VERSION", latest);
        Engine.SetNativeVariable("MILETRA_UPDATE_REQUIRED", required);
        try
        {
            var menu = new AppMenuToolbarItemViewModel(new RecordingNavigation());
            var about = new AboutViewModel(menu);
            await about.ActivateAsync(null);

            // The view model turns the resource's <br/> into line breaks, so they are turned back
            // before comparing with the raw string.
            Assert.Equal(Strings.ResourceManager.GetString(status), about.VersionStatus.Replace("\n", "<br/>"));
            Assert.Equal(latest != null, about.UpdateAvailable);
            // A required update is reported through the menu, which is what the about page is
            // given.
            Assert.Equal(required != null, menu.UpdateRequired);
        }
        finally
        {
            // Cleared in finally, together with the force-update flag, so later tests do not start
            // with the menu locked.
            Engine.SetNativeVariable("MILETRA_LATEST_VERSION", null);
            Engine.SetNativeVariable("MILETRA_UPDATE_REQUIRED", null);
            SolroVanModel.SetForceUpdateRequired(false);
        }
    }
}
