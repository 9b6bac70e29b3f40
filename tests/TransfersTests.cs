/*
 * Exercises the transfers page against transfer contexts started for each test, reading a small
 * catalogue file that the constructor writes. Browsing goes through DirectoryViewModel and
 * MileTraModel. Downloads and uploads pass through the confirm panels of TransfersViewModel into
 * SolroVanModel. Progress is polled by calling LoadItems, after which a finished batch is expected
 * in the complete list and no longer in the active one. xUnit creates a new instance for every
 * test, so each test gets its own temp folder, messenger and view model, and errors are read from
 * the recorded message boxes.
 */
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Tests.Support;
using Flow_Capture_Connect.UI.Elements.FileExplorer;
using Flow_Capture_Connect.UI.Elements.FileExplorer.Internal;
using Flow_Capture_Connect.UI.Transfers;
using MileTra;
using Xunit;
using static MileTra.dormebex_breadcrumb_t.Types;

namespace Flow_Capture_Connect.Tests;

public class TransfersTests
{
    /// <summary>
    /// A new folder under the temp path for each instance, so files written by different tests do
    /// not collide.
    /// </summary>
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "fcc-tests", Guid.NewGuid().ToString("N"));
    private readonly IMessenger _messenger = new StrongReferenceMessenger();
    private readonly TransfersViewModel _transfers;

    public TransfersTests()
    {
        Directory.CreateDirectory(_dir);
        string catalogue = Path.Combine(_dir, "catalogue.txt");
        // Each line gives a kind, its id and its parent's id, followed by the rest. The tree is c1
        // over g1 over p1 over p2, with a1 under p1 and a2 under g1; nothing lists c2 as its
        // parent.
        File.WriteAllLines(catalogue, new[]
        {
            "company c1 Acme Films",
            "company c2 Blue Pictures",
            "group g1 c1 Night Shoot",
            "project p1 g1 Dailies",
            "project p2 p1 Day 1",
            "asset a1 p1 1048576 65 clip one.mov",
            "asset a2 g1 2048 10 poster.png",
        });
        // Points the native side at the catalogue before the transfer contexts are started.
        Engine.SetNativeVariable("MILETRA_CATALOGUE", catalogue);
        Engine.StartTransferContexts();
        _transfers = new TransfersViewModel(_messenger);
    }

    /// <summary>
    /// The page's receivers on an instance made without its constructor, whose timers need the
    /// dispatcher, holding this test's view models.
    /// </summary>
    private TransfersModuleViewModel Module()
    {
        var module = (TransfersModuleViewModel)RuntimeHelpers.GetUninitializedObject(typeof(TransfersModuleViewModel));
        SetProperty(module, nameof(module.TransfersViewModel), _transfers);
        SetProperty(module, nameof(module.DirectoryViewModel), new DirectoryViewModel(_messenger));
        return module;
    }

    private static void SetProperty(TransfersModuleViewModel module, string name, object value)
    {
        // Sets the property through its backing field by reflection; if no field has that name,
        // the null-forgiving GetField result makes this throw a NullReferenceException.
        typeof(TransfersModuleViewModel).GetField($"<{name}>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance)!
            .SetValue(module, value);
    }

    private static string[] Names(IEnumerable<dormebex_breadcrumb_t> crumbs) => crumbs.Select(c => c.Name).ToArray();

    /// <summary>
    /// Writes each named file as zero bytes of the given length into the temp folder, asks to
    /// upload them all into project p1 and confirms. It returns the active row carrying the confirm
    /// panel's batch id, and Single fails the test if that row is missing.
    /// </summary>
    private ActiveItemViewModel StartUpload(params (string name, int bytes)[] files)
    {
        var model = new UploadFilesModel { FolderId = "p1", FolderName = "Dailies" };
        foreach (var (name, bytes) in files)
        {
            string path = Path.Combine(_dir, name);
            File.WriteAllBytes(path, new byte[bytes]);
            model.Paths.Add(path);
        }
        _transfers.ConfirmUploadFiles(model);
        _transfers.ConfirmUploadViewModel.ConfirmCommand.Execute(null);
        return _transfers.ActiveViewModel.Items.Single(i => i.BatchId == _transfers.ConfirmUploadViewModel.BatchId);
    }

    [Fact]
    public void BrowseListsCompaniesAndEachLevelWithItsBreadcrumbsAndSearchFilters()
    {
        var directory = new DirectoryViewModel(_messenger);
        var list = directory.DirectoryListViewModel;

        Assert.Equal(new[] { "Acme Films", "Blue Pictures" }, list.Items.Select(i => i.DisplayName));
        Assert.Equal(new[] { "Companies" }, directory.Breadcrumb.Select(b => b.Title));

        // Each level returns its own breadcrumb chain, starting at Companies and ending at the
        // item whose id was asked for.
        var (groups, groupCrumbs) = MileTraModel.MileTra_GetProductions("c1");
        Assert.Equal(new[] { "Night Shoot" }, groups.Select(g => g.Name));
        Assert.Equal(new[] { "Companies", "Acme Films" }, Names(groupCrumbs));

        // Only items directly under the id are listed: Day 1 appears under p1 but not under g1,
        // and clip one.mov only under p1.
        var production = MileTraModel.MileTra_GetProjectsAndAssets("g1", true);
        Assert.Equal(new[] { "Dailies" }, production.projects.Select(p => p.Name));
        Assert.Equal(new[] { "poster.png" }, production.assets.Select(a => a.Name));
        Assert.Equal(new[] { "Companies", "Acme Films", "Night Shoot" }, Names(production.breadcrumb));

        var project = MileTraModel.MileTra_GetProjectsAndAssets("p1", false);
        Assert.Equal(new[] { "Day 1" }, project.projects.Select(p => p.Name));
        Assert.Equal(new[] { "clip one.mov" }, project.assets.Select(a => a.Name));
        Assert.Equal(BreadcrumbType.Project, project.breadcrumb.Last().Type);
        Assert.True(project.breadcrumb.Last().CanUpload);

        // The search ignores case, and Cancel brings both companies back.
        list.SearchViewModel.SearchText = "BLUE";
        Assert.Equal(new[] { "Blue Pictures" }, list.Items.Select(i => i.DisplayName));
        list.SearchViewModel.CancelCommand.Execute(null);
        Assert.Equal(2, list.Items.Count);
    }

    [Fact]
    public void DownloadOfSelectedItemsOffersTheEngineCategoriesAndRunsToTheCompleteList()
    {
        var directory = new DirectoryViewModel(_messenger);
        // Selecting the first company is enough to enable download, and its id becomes the whole
        // request.
        directory.DirectoryListViewModel.Items[0].IsSelected = true;
        Assert.True(directory.DownloadEnabled);

        var request = new DownloadFilesModel { Path = _dir, Folder = "out" };
        request.Companies.AddRange(directory.DirectoryListViewModel.GetSelectedCompanyIds());
        _transfers.ConfirmDownloadFiles(request);

        var confirm = _transfers.ConfirmDownloadViewModel;
        Assert.True(confirm.ShowPanel);
        // Groups and items share the Categories list; OfType separates them, and the items are
        // keyed by category name so two of them can be clicked.
        Assert.Equal(new[] { "Video", "Other" }, confirm.Categories.OfType<DownloadFormatCategoryGroup>().Select(g => g.DisplayName));
        var items = confirm.Categories.OfType<DownloadFormatCategoryItem>().ToDictionary(c => c.Category);
        items["Original"].ClickCommand.Execute(null);
        items["Audio"].ClickCommand.Execute(null);
        Assert.Equal("2 total items", confirm.TotalItems);
        Assert.Equal("(264 MB)", confirm.TotalSize);
        confirm.WatermarkFilesVM.OnOffCommand.Execute(null);
        Assert.Equal("(248 MB)", confirm.TotalSize);

        confirm.ConfirmCommand.Execute(null);
        uint id = confirm.BatchId;
        var row = _transfers.ActiveViewModel.Items.Single(i => i.BatchId == id);
        Assert.True(row.IsDownload && row.Active);
        Assert.True(_transfers.BatchTransferDetailsViewModel.ShowPanel);

        // Polls up to 20 times with no delay between calls and stops once the batch reaches the
        // complete list; the asserts below fail if it has not arrived by then.
        for (int i = 0; i < 20 && _transfers.CompleteViewModel.Items.All(c => c.BatchId != id); i++)
            _transfers.LoadItems();
        Assert.Contains(_transfers.CompleteViewModel.Items, c => c.BatchId == id && c.IsDownload);
        Assert.DoesNotContain(_transfers.ActiveViewModel.Items, a => a.BatchId == id);
    }

    [Fact]
    public void UploadOfAFolderShowsTheCountAndSizeOfEveryFileInItAndStartsTheBatch()
    {
        // 1024 + 512 + 512 bytes, one file inside a subfolder, give three items and 2048 bytes,
        // shown as 2.00 KB.
        string folder = Path.Combine(_dir, "shoot");
        Directory.CreateDirectory(Path.Combine(folder, "day 2"));
        File.WriteAllBytes(Path.Combine(folder, "one.bin"), new byte[1024]);
        File.WriteAllBytes(Path.Combine(folder, "two.bin"), new byte[512]);
        File.WriteAllBytes(Path.Combine(folder, "day 2", "three.bin"), new byte[512]);
        // What the upload button sends for the picked folder.
        var model = new UploadFilesModel { FolderId = "p1", FolderName = "Dailies" };
        model.Paths.Add(folder);

        // Goes through the module's receiver, the route the upload button's message takes, instead
        // of calling ConfirmUploadFiles directly.
        Module().Receive(new RequestUploadFilesMessage(model));
        var confirm = _transfers.ConfirmUploadViewModel;
        Assert.True(confirm.ShowPanel);
        Assert.Equal("3 total items", confirm.TotalItems);
        Assert.Equal("(2.00 KB)", confirm.TotalSize);
        Assert.Equal("Dailies", confirm.FolderName);

        confirm.ConfirmCommand.Execute(null);
        var row = _transfers.ActiveViewModel.Items.Single(i => i.BatchId == confirm.BatchId);
        Assert.True(row.IsUpload && row.Active);
        // Order makes the check independent of the order the details list uses.
        Assert.Equal(new[] { "one.bin", "three.bin", "two.bin" }, _transfers.BatchTransferDetailsViewModel.Items.Select(t => t.DisplayName).Order());
    }

    [Fact]
    public void TransferRowsPauseResumeAndCancelInTheEngineAndTheDetailsCancelATask()
    {
        var row = StartUpload(("a.bin", 1000), ("b.bin", 1000));
        uint id = row.BatchId;

        // Each command is checked against the engine's batch status, and LoadItems runs before the
        // row list is checked for the pause.
        row.PauseCommand.Execute(null);
        Assert.Equal(SolroVan.BatchStatus.Stopped, (SolroVan.BatchStatus)SolroVanModel.GetBatchStatus(id).Status);
        _transfers.LoadItems();
        Assert.Contains(_transfers.ActiveViewModel.Items, a => a.BatchId == id && a.IsNotActive);
        row.ResumeCommand.Execute(null);
        Assert.Equal(SolroVan.BatchStatus.Active, (SolroVan.BatchStatus)SolroVanModel.GetBatchStatus(id).Status);

        row.ClickCommand.Execute(null);
        var details = _transfers.BatchTransferDetailsViewModel;
        Assert.True(details.ShowPanel);
        Assert.Equal(new[] { "a.bin", "b.bin" }, details.Items.Select(t => t.DisplayName));
        var task = details.Items.Single(t => t.DisplayName == "b.bin");
        // The cancel is checked only after LoadDetails has reloaded the task from the engine.
        task.CancelCommand.Execute(null);
        details.LoadDetails();
        Assert.True(task.IsCancelled);
        Assert.False(task.CancelVisible);

        row.CancelCommand.Execute(null);
        _transfers.LoadItems();
        // Unlike a finished batch, a cancelled one is expected in neither list.
        Assert.DoesNotContain(_transfers.ActiveViewModel.Items, a => a.BatchId == id);
        Assert.DoesNotContain(_transfers.CompleteViewModel.Items, c => c.BatchId == id);
        Assert.Empty(Engine.MessageBoxes.Messages);

        // An id that no batch here was given makes the pause fail, with the invalid batch id code
        // in a single message.
        new ActiveItemViewModel(_messenger) { BatchId = 999999 }.PauseCommand.Execute(null);
        Assert.Contains("SOLROVAN_ERROR_INVALID_BATCHID", Assert.Single(Engine.MessageBoxes.Messages));
    }

    [Fact]
    public void AnUnreadableBatchDoesNotStopTheDetailsOfTheNextOne()
    {
        var first = StartUpload(("a.bin", 10));
        StartUpload(("b.bin", 10));
        var details = _transfers.BatchTransferDetailsViewModel;

        // An unknown id puts the details into the error state; clicking a real row next must clear
        // that state and show only that batch's single task.
        new ActiveItemViewModel(_messenger) { BatchId = 999999 }.ClickCommand.Execute(null);
        Assert.True(details.IsErrored);
        first.ClickCommand.Execute(null);

        Assert.False(details.IsErrored);
        Assert.Equal("a.bin", Assert.Single(details.Items).DisplayName);
    }

    /// <summary>
    /// Holds each continuation until the test runs it, so an answer can arrive late.
    /// </summary>
    private class HeldContext : SynchronizationContext
    {
        /// <summary>
        /// Post queues the callback and its state instead of running it, and the test takes them
        /// out to run later; Send is left as the base class has it.
        /// </summary>
        public BlockingCollection<(SendOrPostCallback, object)> Posted { get; } = new();

        public override void Post(SendOrPostCallback d, object state) => Posted.Add((d, state));
    }

    [Fact]
    public void AFolderListingThatArrivesAfterTheUserWentBackToCompaniesIsDropped()
    {
        var directory = new DirectoryViewModel(_messenger);
        // The current context is swapped for the holding one so that the folder listing's
        // continuation waits in Posted, and the finally block restores the previous context even
        // when an assert fails.
        var previous = SynchronizationContext.Current;
        var held = new HeldContext();
        SynchronizationContext.SetSynchronizationContext(held);
        try
        {
            // Opening p2 starts a listing, and the Companies crumb is clicked before its result is
            // handled; running the held callback afterwards must leave the company root unchanged.
            _messenger.Send(new DirectoryItemDoubleClickMessage(new DirectoryFolderViewModel(_messenger) { Id = "p2" }));
            _messenger.Send(new BreadcrumbItemClickMessage(directory.Breadcrumb[0]));
            Assert.True(held.Posted.TryTake(out var late, TimeSpan.FromSeconds(10)));
            late.Item1(late.Item2);
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(previous);
        }

        Assert.Equal(new[] { "Acme Films", "Blue Pictures" }, directory.DirectoryListViewModel.Items.Select(i => i.DisplayName));
        Assert.Equal(new[] { "Companies" }, directory.Breadcrumb.Select(b => b.Title));
    }

    [Fact]
    public void ConfirmingADownloadWithoutACategoryStartsNothing()
    {
        // Only an asset id is requested and no category is clicked, so confirming must keep the
        // panel open and start no batch.
        var request = new DownloadFilesModel { Path = _dir, Folder = "out" };
        request.Files.Add("a1");
        _transfers.ConfirmDownloadFiles(request);

        _transfers.ConfirmDownloadViewModel.ConfirmCommand.Execute(null);

        Assert.True(_transfers.ConfirmDownloadViewModel.ShowPanel);
        Assert.False(_transfers.BatchTransferDetailsViewModel.ShowPanel);
        _transfers.LoadItems();
        Assert.DoesNotContain(_transfers.ActiveViewModel.Items, a => a.BatchId == _transfers.ConfirmDownloadViewModel.BatchId);
    }

    [Fact]
    public void FailedBatchCreationReachesTheMessageBoxAndLeavesThePanelsUnfilledAndHidden()
    {
        TransfersModuleViewModel module = Module();
        var upload = new UploadFilesModel { FolderId = "p1", FolderName = "Dailies" };
        // A path that does not exist makes the upload's directory scan fail.
        upload.Paths.Add(Path.Combine(_dir, "missing"));
        module.Receive(new RequestUploadFilesMessage(upload));
        Assert.Null(_transfers.ConfirmUploadViewModel.FolderName);
        Assert.False(_transfers.ConfirmUploadViewModel.ShowPanel);

        // After logout the download request fails for missing credentials. The messages are copied
        // before StartTransferContexts runs again, so the check covers exactly what the two
        // requests recorded, in order.
        SolroVanModel.Logout();
        var download = new DownloadFilesModel { Path = _dir, Folder = "out" };
        download.Companies.Add("c1");
        module.Receive(new RequestDownloadFilesMessage(download));
        var messages = Engine.MessageBoxes.Messages.ToList();
        Engine.StartTransferContexts();

        Assert.False(module.TransfersViewVisible);
        Assert.False(_transfers.ConfirmDownloadViewModel.ShowPanel);
        Assert.Empty(_transfers.ConfirmDownloadViewModel.Categories);
        Assert.Collection(messages,
            m => Assert.Contains("SOLROVAN_ERROR_FAILED_DIRECTORY_SCAN", m),
            m => Assert.Contains("SOLROVAN_ERROR_MISSING_CREDENTIALS", m));
    }

    [Fact]
    public void DetailsSortFlipsTheTaskOrder()
    {
        StartUpload(("a.bin", 10), ("b.bin", 10));
        var details = _transfers.BatchTransferDetailsViewModel;

        // One sort command turns the ascending order into descending.
        details.SortItemsCommand.Execute(null);

        Assert.True(details.SortDescending);
        Assert.Equal(new[] { "b.bin", "a.bin" }, details.Items.Select(t => t.DisplayName));
    }
}
