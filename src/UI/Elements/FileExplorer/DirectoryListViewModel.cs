using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.UI.Elements.FileExplorer.Internal;
using Flow_Capture_Connect.UI.Elements.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Flow_Capture_Connect.UI.Elements.FileExplorer
{
    /// <summary>
    /// ViewModel for the file-manager ui in the main-menu
    /// </summary>
	public class DirectoryListViewModel : ObservableObject
    {
        private readonly IMessenger _messenger;
        /// <summary>
        /// Holds the full unfiltered list; Items shows either all of it or a search-filtered
        /// subset, so every add and clear must update both.
        /// </summary>
        protected List<DirectoryItemViewModel> _backupItems = new();

        public DirectoryListViewModel(IMessenger messenger)
        {
            _messenger = messenger;
            // Every change of the search text is routed to InlineSearch, which filters Items from
            // the backup list.
            SearchViewModel = new SearchInlineViewModel(InlineSearch);
            UploadPanelVisible = false;
        }

        private bool _uploadPanelVisible;

        /// <summary>
        /// Visibility property
        /// </summary>
        public bool UploadPanelVisible
        {
            get => _uploadPanelVisible;
            set => SetProperty(ref _uploadPanelVisible, value);
        }

        private string _currentFolder;
        
        /// <summary>
        /// Header-title for the current folder
        /// </summary>
        public string CurrentFolder
        {
            get => _currentFolder;
            set => SetProperty(ref _currentFolder, value);
        }

        public SearchInlineViewModel SearchViewModel { get; }

        /// <summary>
        /// Observable collection of sub-folders in a folder
        /// </summary>
        public ObservableCollection<DirectoryItemViewModel> Items { get; } = new ObservableCollection<DirectoryItemViewModel>();

        /// <summary>
        /// Shows the upload panel (AKA: custom drop panel)
        /// </summary>
        public void ShowUploadPanel()
        {
            UploadPanelVisible = true;
        }

        /// <summary>
        /// Hides the upload panel (AKA: custom drop panel)
        /// </summary>
        public void HideUploadPanel()
        {
            UploadPanelVisible = false;
        }

        /// <summary>
        /// Sends a request to upload the given files
        /// </summary>
        /// <param name="files">Paths of the files to upload</param>
        public void UploadFiles(string[] files)
        {
            // The paths are copied into the request model and sent over the messenger; this class
            // does not perform the upload itself.
            var model = new UploadFilesModel();
            model.Paths.AddRange(files);
            var message = new RequestUploadFilesMessage(model);
            _messenger.Send(message);
        }

        /// <summary>
        /// Search
        /// </summary>
        /// <param name="text">Text to search for in the display names</param>
        public void Search(string text)
        {
            // Matching is a case-insensitive substring test on DisplayName; the filtered list is
            // built before Items is cleared, and a null DisplayName would throw here.
            var filteredItems = _backupItems.Where(e =>
                e.DisplayName.ToLower().Contains(text.ToLower())).ToList();
            Items.Clear();
            foreach (var item in filteredItems)
            {
                Items.Add(item);
            }
        }

        /// <summary>
        /// Inline search box
        /// </summary>
        /// <param name="text">Text to search for</param>
        private bool InlineSearch(string text)
        {
            // An empty search restores the full list instead of filtering with an empty string.
            if (string.IsNullOrEmpty(text))
            {
                ClearSearch();
            }
            else
            {
                Search(text);
            }

            // The result is always true, and the search box ignores it.
            return true;
        }

        /// <summary>
        /// Adds an item to `Items`
        /// </summary>
        /// <param name="item">The item to add</param>
        public void AddItem(DirectoryItemViewModel item)
        {
            // Items added while a search is active appear in Items even if they do not match the
            // current filter.
            _backupItems.Add(item);
            Items.Add(item);
        }

        /// <summary>
        /// Clears all `Items`
        /// </summary>
        public void ClearItems()
        {
            _backupItems.Clear();
            Items.Clear();
        }

        /// <summary>
        /// Clears the previous search-result
        /// </summary>
        public void ClearSearch()
        {
            // Rebuilds Items from the backup list in its original insertion order.
            Items.Clear();
            var filteredItems = _backupItems.ToList();
            foreach (var item in filteredItems)
            {
                Items.Add(item);
            }
        }

        /// <summary>
        /// Checks if any item is selected
        /// </summary>
        public bool HasDownloadbleItemsSelected()
        {
            // Only the currently visible Items are checked, so selected items hidden by a search
            // filter are not counted.
            return Items.Where(x => x.IsSelected).Count() > 0;
        }

        /// <summary>
        /// Gets all the selected <see cref="DirectoryCompanyViewModel"/>s
        /// </summary>
        /// <returns>A enumerable of `DirectoryCompanyViewModel`Id</returns>
        public IEnumerable<string> GetSelectedCompanyIds()
        {
            // Like the other selection getters, this reads only the visible Items, and the result
            // is materialized so later changes to Items do not affect it.
            var selectedCompanies = Items
                        .OfType<DirectoryCompanyViewModel>()
                        .Where(x => x.IsSelected)
                        .Select(x => x.Id)
                        .ToList();

            return selectedCompanies;
        }

        /// <summary>
        /// Gets all the selected <see cref="DirectoryProductionViewModel"/>s
        /// </summary>
        /// <returns>A enumerable of `DirectoryProductionViewModel`Id</returns>
        public IEnumerable<string> GetSelectedProductionIds()
        {
            var selectedProductions = Items
                        .OfType<DirectoryProductionViewModel>()
                        .Where(x => x.IsSelected)
                        .Select(x => x.Id)
                        .ToList();

            return selectedProductions;
        }

        /// <summary>
        /// Gets all the selected <see cref="DirectoryFolderViewModel"/>s
        /// </summary>
        /// <returns>A enumerable of `DirectoryFolderViewModel`Id</returns>
        public IEnumerable<string> GetSelectedFolderIds()
        {
            var selectedFolders = Items
                        .OfType<DirectoryFolderViewModel>()
                        .Where(x => x.IsSelected)
                        .Select(x => x.Id)
                        .ToList();

            return selectedFolders;
        }

        /// <summary>
        /// Gets all the selected <see cref="DirectoryFolderViewModel"/>s
        /// </summary>
        /// <returns>A enumerable of `DirectoryFolderViewModel`</returns>
        public IEnumerable<DirectoryFolderViewModel> GetSelectedFolders()
        {
            var selectedFolders = Items
                        .OfType<DirectoryFolderViewModel>()
                        .Where(x => x.IsSelected)
                        .ToList();

            return selectedFolders;
        }

        /// <summary>
        /// Gets all the selected <see cref="DirectoryFileViewModel"/>s, and returns their ids
        /// </summary>
        /// <returns>A enumerable of `DirectoryFileViewModel` Id</returns>
        public IEnumerable<string> GetSelectedFileIds()
        {
            var selectedFileItems = Items
                        .OfType<DirectoryFileViewModel>()
                        .Where(x => x.IsSelected)
                        .Select(x => x.Id)
                        .ToList();

            return selectedFileItems;
        }
    }
}
