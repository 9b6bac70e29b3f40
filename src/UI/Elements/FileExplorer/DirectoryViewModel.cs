/*
 * Drives a remote file explorer that walks a fixed hierarchy: companies at the root, then a
 * company's productions, then the projects and assets under a production or project. Each load
 * fetches a listing through MileTraModel, refills DirectoryListViewModel with item view models,
 * and rebuilds the Breadcrumb trail from the breadcrumb array that comes with the listing.
 * Navigation arrives as messenger messages from double-clicked items and clicked breadcrumbs, and
 * each selection change recomputes DownloadEnabled. Every load bumps the shared _loadRequest
 * counter, so an asynchronous listing that finishes after a newer load began is discarded. Upload
 * and Download let the user pick a local folder and then hand the work off as messages.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.UI.Elements.Dialogs;
using Flow_Capture_Connect.UI.Elements.FileExplorer.Internal;
using Flow_Capture_Connect.Utils;
using MileTra;
using static MileTra.dormebex_breadcrumb_t.Types;
using Flow_Capture_Connect.UI.Client;
using System.Windows.Media;
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Flow_Capture_Connect.UI.Elements.FileExplorer
{
    public class DirectoryViewModel : ObservableRecipient,
        IRecipient<DirectoryItemDoubleClickMessage>,
        IRecipient<DirectoryItemClickMessage>,
        IRecipient<BreadcrumbItemClickMessage>
    {
        private readonly IMessenger _messenger;

        /// <summary>
        /// Local folder last chosen in Upload or Download; it stays empty until the first confirmed
        /// pick, so GetInitialDirectory falls back to Documents.
        /// </summary>
        private string _lastPath = string.Empty;
        /// <summary>
        /// Download permission of the current location's last breadcrumb, set by LoadBreadcrumbs
        /// and combined with the current selection whenever an item click message arrives.
        /// </summary>
        private bool _canDownload = false;
        /// <summary>
        /// Counts location loads; a listing that comes back after a newer load has started is
        /// dropped.
        /// </summary>
        private int _loadRequest;
        private bool _isVisible;
        private bool _downloadEnabled;
        private bool _uploadEnabled;

        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value);
        }

        /// <summary>
        /// Reset to false on every breadcrumb rebuild; it turns true only in
        /// Receive(DirectoryItemClickMessage), when the location allows download and a downloadable
        /// item is selected.
        /// </summary>
        public bool DownloadEnabled
        {
            get => _downloadEnabled;
            set => SetProperty(ref _downloadEnabled, value);
        }

        /// <summary>
        /// True only when the last breadcrumb allows upload and is of type Project, matching the
        /// check Upload itself repeats.
        /// </summary>
        public bool UploadEnabled
        {
            get => _uploadEnabled;
            set => SetProperty(ref _uploadEnabled, value);
        }

        public DirectoryListViewModel DirectoryListViewModel { get; }
        public ObservableCollection<BreadcrumbItemViewModel> Breadcrumb { get; } = new ObservableCollection<BreadcrumbItemViewModel>();

        public ICommand UploadCommand { get; }
        public ICommand DownloadCommand { get; }

        /// <summary>
        /// Handlers are registered before anything loads, and LoadCompanies runs synchronously, so
        /// the root list and its breadcrumb exist as soon as construction returns.
        /// </summary>
        public DirectoryViewModel(IMessenger messenger)
        {
            _messenger = messenger;
            _messenger.Register<DirectoryItemDoubleClickMessage>(this);
            _messenger.Register<DirectoryItemClickMessage>(this);
            _messenger.Register<BreadcrumbItemClickMessage>(this);
            DirectoryListViewModel = new DirectoryListViewModel(_messenger);

            UploadCommand = new RelayCommand(Upload);
            DownloadCommand = new RelayCommand(Download);

            LoadCompanies();
        }

        /// <summary>
        /// Adds five placeholder rows; HideLoadingIndicator removes them by clearing the whole
        /// list.
        /// </summary>
        private void ShowLoadingIndicator()
        {
            for (int i = 0; i < 5; i++)
            {
                DirectoryListViewModel.AddItem(new DirectoryLoadingViewModel());
            }
        }

        private void HideLoadingIndicator()
        {
            DirectoryListViewModel.ClearItems();
        }

        /// <summary>
        /// Fetches synchronously on the calling thread; incrementing _loadRequest makes any pending
        /// asynchronous load see a mismatch and stop. Item1 holds the companies and Item2 the
        /// breadcrumb array.
        /// </summary>
        private void LoadCompanies()
        {
            _loadRequest++;
            var response = MileTraModel.MileTra_GetCompanies();

            DirectoryListViewModel.ClearItems();

            foreach (var company in response.Item1)
            {
                // Products receives the bare count and the company row's setter appends the
                // suffix, so a ProductionCount of 3 shows "3 Prods"; TotalUsage is cast to long
                // and formatted by SizeSuffix with 2 as its second argument.
                DirectoryListViewModel.AddItem(new DirectoryCompanyViewModel(_messenger)
                {
                    Id = company.Id,
                    DisplayName = company.Name,
                    Products = $"{company.ProductionCount}",
                    Size = SizeConvertionUtility.SizeSuffix((long)company.TotalUsage, 2),
                });
            }

            LoadBreadcrumbs(response.Item2);
        }

        /// <summary>
        /// The native call runs on a thread-pool thread, after RegisterSignalHandlers is called on
        /// that same thread. Returns null when no image bytes come back, otherwise the decoded
        /// bitmap, which is an empty bitmap if decoding fails.
        /// </summary>
        public async Task<BitmapSource> GetProductionPoster(string productionId)
        {
            var result = await Task.Run(() =>
            {
                MileTraModel.RegisterSignalHandlers();
                return MileTraModel.MileTra_GetProductionPoster(productionId);
            });

            if (result.image == null)
                return null;

            return DecodeImage(result.image);
        }

        /// <summary>
        /// The listing itself is fetched synchronously under a wait cursor; only the per-production
        /// poster fetches are awaited, one at a time, in list order. The finally block restores the
        /// cursor on every exit, including the early stale-request return.
        /// </summary>
        private async Task LoadProductionsAsync(string companyId, string companyName)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            int request = ++_loadRequest;

            try
            {
                var response = MileTraModel.MileTra_GetProductions(companyId);

                DirectoryListViewModel.ClearItems();

                foreach (var production in response.Item1)
                {
                    // Default template, kept when the production supplies none of its own.
                    string posterTemplate = "production_poster/poster_00.svg";
                    bool hasPosterUrl = false;

                    // A poster is fetched only for a URL beginning with "http"; otherwise the row
                    // gets an empty BitmapImage and shows its template.
                    if (production.HasProductionPosterUrl && production.ProductionPosterUrl.StartsWith("http"))
                    {
                        hasPosterUrl = true;
                    }

                    if (production.HasProductionPosterTemplate)
                    {
                        posterTemplate = production.ProductionPosterTemplate;
                    }

                    var posterImage = hasPosterUrl ? await GetProductionPoster(production.Id) : new BitmapImage();
                    // While the poster was awaited, a newer load may have replaced the list;
                    // returning here stops appending to it and leaves that load's breadcrumb trail
                    // in place.
                    if (request != _loadRequest) return;
                    DirectoryListViewModel.AddItem(new DirectoryProductionViewModel(_messenger)
                    {
                        Id = production.Id,
                        DisplayName = production.Name,
                        CompanyName = companyName,
                        PosterTemplateImage = "Assets/Icons/" + posterTemplate,
                        PosterImage = posterImage
                    });
                }

                LoadBreadcrumbs(response.Item2);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Fire-and-forget loader: parentIsGroup is true for productions and Group crumbs and false
        /// for projects. The list is cleared and placeholders are shown on the calling thread, and
        /// the native fetch runs on the thread pool.
        /// </summary>
        private async void LoadProjectsAndAssets(string parentId, bool parentIsGroup)
        {
            DirectoryListViewModel.Items.Clear();
            int request = ++_loadRequest;

            ShowLoadingIndicator();
            var response = await Task.Run(() =>
            {
                MileTraModel.RegisterSignalHandlers();
                return MileTraModel.MileTra_GetProjectsAndAssets(parentId, parentIsGroup);
            });
            // If another load started during the fetch, that load now owns the list, so this
            // result is dropped without touching anything.
            if (request != _loadRequest) return;
            // Clearing removes the placeholders; projects are then added before assets, so folders
            // precede files in the list.
            HideLoadingIndicator();
            LoadBreadcrumbs(response.breadcrumb);

            LoadProjects(response.projects);

            // Thumbnails are requested only after every row is visible, so the listing is not held
            // up by image fetches.
            var fileViewModels = LoadAssets(response.assets); // Return a list of DirectoryFileViewModel.

            await LoadAssetsThumbnail(fileViewModels);
        }

        /// <summary>
        /// Fetches thumbnails one at a time and assigns each as it arrives; a row whose asset has
        /// no image keeps a null Thumbnail.
        /// </summary>
        private async Task LoadAssetsThumbnail(IEnumerable<DirectoryFileViewModel> assetsList)
        {
            foreach (var assetItem in assetsList)
                assetItem.Thumbnail = await GetAssetThumbnail(assetItem.Id);
        }

        /// <summary>
        /// Each project becomes a folder row whose download flag comes from the project's own
        /// CanDownload.
        /// </summary>
        private void LoadProjects(dormebex_project_t[] projects)
        {
            foreach (var project in projects)
            {
                SolidColorBrush color = App.Current.Resources["PrimaryGray"] as SolidColorBrush;

                // An empty colour string keeps PrimaryGray. A string such as "#FF8800" yields that
                // brush, and an unparseable one throws FormatException, which is swallowed so gray
                // stays.
                if (project.Color.Length > 0)
                {
                    // Try to convert the string into a solid brush.
                    // If the conversion fails, use PrimaryGray as color.
                    try
                    {
                        color = new SolidColorBrush((Color)ColorConverter.ConvertFromString(project.Color));
                    }
                    catch (FormatException)
                    {
                    }
                }

                DirectoryListViewModel.AddItem(new DirectoryFolderViewModel(_messenger)
                {
                    Id = project.Id,
                    DisplayName = project.Name,
                    ItemsCount = $"{project.TotalAssetCount} Items",
                    Size = SizeConvertionUtility.SizeSuffix((long)project.TotalUsage, 2),
                    Color = color,
                    DownloadEnabled = project.CanDownload
                });
            }
        }

        /// <summary>
        /// Adds one file row per asset, then returns every file row in the list. The list was
        /// cleared before this listing and LoadProjects adds only folders, so these are exactly the
        /// rows just added; ToList takes a snapshot for the thumbnail loop.
        /// </summary>
        private IEnumerable<DirectoryFileViewModel> LoadAssets(dormebex_asset_t[] assets)
        {
            foreach (var asset in assets)
            {
                DirectoryListViewModel.AddItem(new DirectoryFileViewModel(_messenger)
                {
                    Id = asset.Id,
                    DisplayName = asset.Name,
                    Duration = AssetUtility.GetFormattedDuration(asset.Duration),
                    IsHdr = false,
                    IsDolbyVision = false,
                });
            }

            // Return a list of DirectoryFileViewModel.
            return DirectoryListViewModel.Items
                .OfType<DirectoryFileViewModel>()
                .ToList();
        }

        /// <summary>
        /// Works like GetProductionPoster, but a zero reported length also counts as no image and
        /// yields null.
        /// </summary>
        public async Task<BitmapSource> GetAssetThumbnail(string assetId)
        {
            var result = await Task.Run(() =>
            {
                MileTraModel.RegisterSignalHandlers();
                return MileTraModel.MileTra_GetAssetsThumbnail(assetId);
            });

            if (result.image == null || result.length == 0)
                return null;

            return DecodeImage(result.image);
        }

        /// <summary>
        /// Wraps the bytes in a MemoryStream used as the bitmap's source. Any exception during
        /// initialisation yields an empty BitmapImage, so callers get null for missing data and an
        /// empty image for undecodable data.
        /// </summary>
        private BitmapSource DecodeImage(byte[] data)
        {
            try
            {
                var ms = new MemoryStream(data);
                var image = new BitmapImage();

                image.BeginInit();
                image.StreamSource = ms;
                image.EndInit();

                return image;
            }
            catch (Exception)
            {
                return new BitmapImage();
            }
        }

        /// <summary>
        /// For crumbs [Companies, Company A, Project B] the trail becomes Item, Separator, Item,
        /// Separator, Item(LastItem), and each Item's Parent is the previous Item. An empty array
        /// leaves the trail empty and the upload and download flags unchanged.
        /// </summary>
        private void LoadBreadcrumbs(dormebex_breadcrumb_t[] breadcrumbs)
        {
            Breadcrumb.Clear();

            BreadcrumbItemViewModel parentItem = null;

            for (int idx = 0; idx < breadcrumbs.Length; idx++)
            {
                // Every crumb except the last is followed by a separator and becomes the parent of
                // the next one.
                if (idx + 1 < breadcrumbs.Length)
                {
                    var item = new BreadcrumbItemViewModel(_messenger)
                    {
                        Id = breadcrumbs[idx].Id,
                        Title = breadcrumbs[idx].Name,
                        Data = breadcrumbs[idx].Type,
                        Type = BreadcrumbItemType.Item,
                        Parent = parentItem
                    };

                    Breadcrumb.Add(item);
                    Breadcrumb.Add(new BreadcrumbItemViewModel(_messenger)
                    {
                        Type = BreadcrumbItemType.Separator
                    });

                    parentItem = item;
                }
                else
                {
                    Breadcrumb.Add(new BreadcrumbItemViewModel(_messenger)
                    {
                        Id = breadcrumbs[idx].Id,
                        Title = breadcrumbs[idx].Name,
                        Data = breadcrumbs[idx].Type,
                        Type = BreadcrumbItemType.Item,
                        Parent = parentItem,
                        LastItem = true
                    });

                    // Selection must be redone before download can be enabled again.
                    // IsProjectDirectory reads the last trail entry, so it has to run after the
                    // last item was added above.
                    DownloadEnabled = false;
                    UploadEnabled = breadcrumbs[idx].CanUpload && IsProjectDirectory();
                    _canDownload = breadcrumbs[idx].CanDownload;
                }
            }
        }

        /// <summary>
        /// Always returns to the root company list, whatever the current location.
        /// </summary>
        public void Reload()
        {
            LoadCompanies();
        }

        /// <summary>
        /// Reloads the location named by the last breadcrumb. Data holds the boxed BreadcrumbType,
        /// which the cast unboxes.
        /// </summary>
        public void Refresh()
        {
            var breadcrumbItem = Breadcrumb.Last();

            // Company, Group and Project crumbs reload from their own Id.
            var type = (dormebex_breadcrumb_t.Types.BreadcrumbType)breadcrumbItem.Data;
            if (type == dormebex_breadcrumb_t.Types.BreadcrumbType.Companies)
            {
                LoadCompanies();
            }

            if (type == dormebex_breadcrumb_t.Types.BreadcrumbType.Company)
            {
                LoadProductionsAsync(breadcrumbItem.Id, breadcrumbItem.Title);
            }

            if (type == dormebex_breadcrumb_t.Types.BreadcrumbType.Group)
            {
                LoadProjectsAndAssets(breadcrumbItem.Id, true);
            }

            if (type == dormebex_breadcrumb_t.Types.BreadcrumbType.Project)
            {
                LoadProjectsAndAssets(breadcrumbItem.Id, false);
            }
        }

        /// <summary>
        /// Runs only inside a Project. A confirmed pick becomes an upload request addressed to that
        /// project.
        /// </summary>
        private void Upload()
        {
            if (!IsProjectDirectory())
                return;

            var folderBrowser = new FolderBrowser
            {
                IncludeFiles = true,
                InitialDirectory = GetInitialDirectory()
            };

            if (folderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The target is the last breadcrumb, which IsProjectDirectory has just confirmed
                // is a Project.
                var breadcrumb = Breadcrumb.LastOrDefault();
                var uploadFilesModel = new UploadFilesModel()
                {
                    FolderId = breadcrumb.Id,
                    FolderName = breadcrumb.Title,
                };

                // Exactly one path is queued: the chosen file or folder.
                uploadFilesModel.Paths.Add(folderBrowser.SelectedPath);
                _lastPath = folderBrowser.SelectedPath;

                var request = new RequestUploadFilesMessage(uploadFilesModel);
                _messenger.Send(request);
            }
        }

        private bool IsProjectDirectory()
        {
            var breadcrumb = Breadcrumb.LastOrDefault();

            if (breadcrumb is null)
                return false;

            var type = (dormebex_breadcrumb_t.Types.BreadcrumbType)breadcrumb.Data;

            return type == dormebex_breadcrumb_t.Types.BreadcrumbType.Project;
        }

        /// <summary>
        /// Does nothing unless something downloadable is selected; the chosen folder and the
        /// selected ids are sent as a download request.
        /// </summary>
        private void Download()
        {
            if (!DirectoryListViewModel.HasDownloadbleItemsSelected())
                return;

            var folderBrowser = new System.Windows.Forms.FolderBrowserDialog
            {
                InitialDirectory = GetInitialDirectory()
            };

            if (folderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var downloadFilesModel = new DownloadFilesModel
                {
                    Path = folderBrowser.SelectedPath,
                    Folder = new System.IO.DirectoryInfo(folderBrowser.SelectedPath).Name
                };

                // Selected ids are collected separately for each item kind: files, projects,
                // productions and companies.
                downloadFilesModel.Files.AddRange(DirectoryListViewModel.GetSelectedFileIds());
                downloadFilesModel.Projects.AddRange(DirectoryListViewModel.GetSelectedFolderIds());
                downloadFilesModel.Productions.AddRange(DirectoryListViewModel.GetSelectedProductionIds());
                downloadFilesModel.Companies.AddRange(DirectoryListViewModel.GetSelectedCompanyIds());

                _lastPath = folderBrowser.SelectedPath;

                var request = new RequestDownloadFilesMessage(downloadFilesModel);
                _messenger.Send(request);
            }
        }

        private string GetInitialDirectory()
        {
            if (string.IsNullOrEmpty(_lastPath))
                return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            return _lastPath;
        }

        #region Messages Recipents

        /// <summary>
        /// Clears the list and cancels any running search before opening the double-clicked item
        /// according to its row type.
        /// </summary>
        public void Receive(DirectoryItemDoubleClickMessage message)
        {
            DirectoryListViewModel.ClearItems();

            if (DirectoryListViewModel.SearchViewModel != null)
            {
                DirectoryListViewModel.SearchViewModel.Cancel();
            }

            if (message.Value is DirectoryCompanyViewModel company)
            {
                LoadProductionsAsync(company.Id, company.DisplayName);
            }

            if (message.Value is DirectoryProductionViewModel production)
            {
                // A production is opened as a group parent (true), the same as a Group breadcrumb.
                LoadProjectsAndAssets(production.Id, true);
            }

            if (message.Value is DirectoryFolderViewModel folder)
            {
                LoadProjectsAndAssets(folder.Id, false);
            }
        }

        /// <summary>
        /// Goes through the same clearing and search cancel as a double click, then loads the
        /// clicked crumb's location by its type, the same way Refresh handles the last crumb.
        /// </summary>
        public void Receive(BreadcrumbItemClickMessage message)
        {
            DirectoryListViewModel.ClearItems();

            if (DirectoryListViewModel.SearchViewModel != null)
            {
                DirectoryListViewModel.SearchViewModel.Cancel();
            }

            var breadcrumbItem = message.Value as BreadcrumbItemViewModel;

            var type = (dormebex_breadcrumb_t.Types.BreadcrumbType)breadcrumbItem.Data;
            if (type == dormebex_breadcrumb_t.Types.BreadcrumbType.Companies)
            {
                LoadCompanies();
            }

            if (type == dormebex_breadcrumb_t.Types.BreadcrumbType.Company)
            {
                LoadProductionsAsync(breadcrumbItem.Id, breadcrumbItem.Title);
            }

            if (type == dormebex_breadcrumb_t.Types.BreadcrumbType.Group)
            {
                LoadProjectsAndAssets(breadcrumbItem.Id, true);
            }

            if (type == dormebex_breadcrumb_t.Types.BreadcrumbType.Project)
            {
                LoadProjectsAndAssets(breadcrumbItem.Id, false);
            }
        }

        /// <summary>
        /// Recomputed on every click message, which IsSelected sends on each assignment.
        /// </summary>
        public void Receive(DirectoryItemClickMessage message)
        {
            DownloadEnabled = _canDownload && DirectoryListViewModel.HasDownloadbleItemsSelected();
        }

        #endregion
    }
}
