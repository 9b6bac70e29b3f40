/*
 * Drives the transfers screen through three flows. Confirming starts with ConfirmUploadFiles or
 * ConfirmDownloadFiles, which create a batch through SolroVanModel and fill the matching confirm
 * panel. A later ConfirmMessage starts that batch, refreshes the lists and opens its details
 * panel. Refreshing fetches every batch, sorts them and routes each one by status into the active
 * or complete list, matching existing rows by BatchId so repeated loads update rather than
 * duplicate. Clicking a row switches the right-hand area to the details panel. IsLoading keeps a
 * full reload from starting while a load is running.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Extensions;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Transfers
{
    /// <summary>
    /// Hosts the transfers screen: owns the confirm, details, active and complete child view models
    /// and keeps the active and complete lists in step with the batches reported by
    /// SolroVanModel.
    /// </summary>
    public class TransfersViewModel : ObservableRecipient, IRecipient<ConfirmMessage>, IRecipient<TransferItemClickMessage>, IRecipient<TransferItemReloadMessage>
    {
        private readonly IMessenger _messenger;
        private bool _isVisible;
        private bool _showCompletedPanel;
        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value);
        }
        public bool ShowCompletedPanel
        {
            get => _showCompletedPanel;
            set => SetProperty(ref _showCompletedPanel, value);
        }
        /// <summary>
        /// Set without raising change notification. It serves as the re-entry guard checked by
        /// ReloadItems.
        /// </summary>
        public bool IsLoading { get; private set; }
        public ConfirmUploadViewModel ConfirmUploadViewModel { get; }
        public ConfirmDownloadViewModel ConfirmDownloadViewModel { get; set; }
        public ActiveTransfersViewModel ActiveViewModel { get; }
        public CompleteTransfersViewModel CompleteViewModel { get; }
        public BatchTransferDetailsViewModel BatchTransferDetailsViewModel { get; }
        /// <summary>
        /// The child view models receive the same messenger, so the messages they send reach the
        /// Receive handlers registered here.
        /// </summary>
        public TransfersViewModel(IMessenger messenger)
        {
            _messenger = messenger;
            _messenger.Register<ConfirmMessage>(this);
            _messenger.Register<TransferItemClickMessage>(this);
            _messenger.Register<TransferItemReloadMessage>(this);

            this.BatchTransferDetailsViewModel = new();
            this.ConfirmDownloadViewModel = new(_messenger);
            this.ConfirmUploadViewModel = new(_messenger);
            ActiveViewModel = new ActiveTransfersViewModel(_messenger);
            CompleteViewModel = new CompleteTransfersViewModel(_messenger);

            // Every panel starts hidden. ConfirmDownloadFiles and a row click are the paths in
            // this class that set a panel's ShowPanel to true.
            ShowCompletedPanel = false;
            this.ConfirmUploadViewModel.ShowPanel = false;
            this.ConfirmDownloadViewModel.ShowPanel = false;
            this.BatchTransferDetailsViewModel.ShowPanel = false;
        }

        /// <summary>
        /// The two type checks are separate ifs, not an else chain. A download start passes the
        /// categories the user ticked and the watermark switch state.
        /// </summary>
        public void Receive(ConfirmMessage message)
        {
            if (message.Value is ConfirmDownloadViewModel model)
            {
                SolroVanModel.StartDownloadBatch(
                    model.BatchId,
                    model.DownloadPath,
                    GetSelectedCategories(),
                    model.WatermarkFilesVM.IsOn);

                // LoadItems, not ReloadItems, is called here, so existing rows are updated in
                // place and the new batch is added. The lists are not cleared first.
                LoadItems();
                ShowTransferDetails(model.BatchId);
            }

            if (message.Value is ConfirmUploadViewModel confirmUploadVM)
            {
                SolroVanModel.StartUploadBatch(confirmUploadVM.BatchId);

                LoadItems();
                ShowTransferDetails(confirmUploadVM.BatchId);
            }
        }

        private void ShowTransferDetails(uint batchId)
        {
            // Details are loaded before the panel becomes visible, so it never shows the previous
            // batch's data.
            BatchTransferDetailsViewModel.LoadDetails(batchId);
            BatchTransferDetailsViewModel.ShowPanel = true;
        }

        /// <summary>
        /// Returns a deferred LINQ query, so the ticked state is read only when the caller
        /// enumerates it.
        /// </summary>
        private IEnumerable<string> GetSelectedCategories()
        {
            return this.ConfirmDownloadViewModel
                .GetSelectedCategoryItems()
                .Select(c => c.Category);
        }

        public bool ConfirmUploadFiles(UploadFilesModel model)
        {
            var batchInfo = SolroVanModel.CreateUploadBatch(
                model.FolderId,
                model.Paths);

            // A null result means no batch was created, and the confirm panel is left unchanged,
            // not reset and not shown.
            if (batchInfo is null)
            {
                return false;
            }

            // Only the panel's fields are filled here. The upload is not started until a
            // ConfirmMessage carrying this panel arrives.
            ConfirmUploadViewModel.BatchId = batchInfo.BatchId;
            ConfirmUploadViewModel.FolderId = model.FolderId;
            ConfirmUploadViewModel.FolderName = model.FolderName;
            ConfirmUploadViewModel.TotalItems = batchInfo.FileCount.ToString();
            ConfirmUploadViewModel.TotalSize = CalculateUploadFileSize(batchInfo.TotalSize);
            return true;
        }

        private string CalculateUploadFileSize(ulong totalSize)
        {
            // The unsigned byte total is cast to long before being handed to SizeSuffix with a
            // precision argument of 2.
            return SizeConvertionUtility.SizeSuffix((long)totalSize, 2);
        }

        /// <summary>
        /// The three checks below are not exclusive. Each matching one calls SolroVanModel, and a
        /// later result replaces an earlier one. For example, a model with both productions and
        /// companies makes both calls but keeps the companies batch. If every list is empty, no
        /// call is made and the method returns false.
        /// </summary>
        public bool ConfirmDownloadFiles(DownloadFilesModel model)
        {
            SolroVan.dormebex_createDownloadBatchResp? batchInfo = null;

            // is folder or files
            if (HasFoldersOrFiles(model))
            {
                batchInfo = SolroVanModel.CreateDownloadBatchForProjectsAssets(
                    model.Projects.ToArray(),
                    model.Files.ToArray());
            }

            // is production
            if (HasProduction(model))
            {
                batchInfo = SolroVanModel.CreateDownloadBatchForGroup(
                    model.Productions.ToArray());
            }

            // is company
            if (HasCompanies(model))
            {
                batchInfo = SolroVanModel.CreateDownloadBatchForCompanies(
                    model.Companies.ToArray());
            }

            if (batchInfo is null)
            {
                return false;
            }

            // Add download format categories
            var categories = batchInfo.GetDownloadFormatCategories();

            AddDownloadFormatCategories(categories);

            ConfirmDownloadViewModel.BatchId = batchInfo.BatchId;
            ConfirmDownloadViewModel.DownloadPath = model.Path;
            ConfirmDownloadViewModel.FolderName = model.Folder;
            // Unlike the upload panel, item count and size are left blank for downloads.
            ConfirmDownloadViewModel.TotalItems = string.Empty;
            ConfirmDownloadViewModel.TotalSize = string.Empty;
            ConfirmDownloadViewModel.ShowPanel = true;

            // When non-watermarked files are allowed, the switch starts off and the user may turn
            // it on. Otherwise it is forced on and disabled, so the download always uses
            // watermarked files.
            if (batchInfo.CanDownloadNonwatermarked)
            {
                ConfirmDownloadViewModel.WatermarkFilesVM.IsOn = false;
                ConfirmDownloadViewModel.WatermarkFilesVM.IsEnabled = true;
            }
            else
            {
                ConfirmDownloadViewModel.WatermarkFilesVM.IsOn = true;
                ConfirmDownloadViewModel.WatermarkFilesVM.IsEnabled = false;
            }
            return true;
        }

        private bool HasCompanies(DownloadFilesModel model)
        {
            return model.Companies.Count > 0;
        }

        private bool HasProduction(DownloadFilesModel model)
        {
            return model.Productions.Count > 0;
        }

        /// <summary>
        /// Each dictionary key becomes a group, and each entry in its list becomes a tickable item.
        /// A category "X" with Count 3 is shown as "X (3)". Every item starts unticked, so
        /// GetSelectedCategories yields nothing until the user picks some. Existing categories are
        /// cleared first so a new batch never inherits the previous one's.
        /// </summary>
        private void AddDownloadFormatCategories(IDictionary<string, List<SolroVan.dormebex_category_t>> categories)
        {
            ConfirmDownloadViewModel.ClearCategories();

            foreach (var categoryGroup in categories)
            {
                var group = new DownloadFormatCategoryGroup()
                {
                    DisplayName = categoryGroup.Key,
                };

                var catItems = new List<DownloadFormatCategoryItem>();

                foreach (var item in categoryGroup.Value)
                {
                    var catItem = new DownloadFormatCategoryItem()
                    {
                        DisplayName = $"{item.Category} ({item.Count})",
                        Category = item.Category,
                        Count = item.Count,
                        WatermarkedSize = item.WatermarkedSize,
                        NormalSize = item.NonwatermarkedSize,
                        IsSelected = false,
                    };

                    catItems.Add(catItem);
                }

                ConfirmDownloadViewModel.AddCategory(group, catItems);
            }
        }

        private bool HasFoldersOrFiles(DownloadFilesModel model)
        {
            return model.Projects.Count > 0 || model.Files.Count > 0;
        }

        public void Receive(TransferItemClickMessage message)
        {
            // Both confirm panels are hidden and details are shown regardless of the payload type.
            // For a payload that is neither item type, the panel keeps whatever details it last
            // loaded.
            this.ConfirmDownloadViewModel.ShowPanel = false;
            this.ConfirmUploadViewModel.ShowPanel = false;
            this.BatchTransferDetailsViewModel.ShowPanel = true;

            if (message.Value is ActiveItemViewModel activeItem)
            {
                this.BatchTransferDetailsViewModel.LoadDetails(activeItem.BatchId);
            }

            if (message.Value is CompleteItemViewModel completeItem)
            {
                this.BatchTransferDetailsViewModel.LoadDetails(completeItem.BatchId);
            }
        }

        public void Receive(TransferItemReloadMessage message)
        {
            ReloadItems();
        }

        /// <summary>
        /// True only when at least one active-list row has its Active flag set, which mirrors an
        /// Active status at the last load. An empty list gives false.
        /// </summary>
        public bool HasActiveTransfers
        {
            get
            {
                if (ActiveViewModel.Items.Count > 0)
                {
                    return ActiveViewModel.Items.Any(e => e.Active);
                }

                return false;
            }
        }

        /// <summary>
        /// Unlike LoadItems, this clears both lists first, so rows for batches SolroVanModel no
        /// longer reports are dropped. The IsLoading check makes a reload requested during a load
        /// do nothing.
        /// </summary>
        public void ReloadItems()
        {
            // if still loading, don't load more items
            if (IsLoading)
            {
                return;
            }

            IsLoading = true;

            ActiveViewModel.Items.Clear();
            CompleteViewModel.Items.Clear();

            LoadItems();
        }

        public void LoadItems()
        {
            // The finally block always resets IsLoading, including after an exception from
            // GetBatches or from building rows.
            IsLoading = true;

            try
            {
                var batchesInfo = SolroVanModel.GetBatches();

                if (batchesInfo is null)
                {
                    IsLoading = false;
                    return;
                }

                if (batchesInfo.Batches is null)
                {
                    IsLoading = false;
                    return;
                }

                // Sorted ascending by completion time, then by creation time. The add methods
                // insert new rows at index 0, so the last batch processed ends up on top. For
                // example, batches completed at 100 and 200 are inserted in that order, leaving
                // 200 first.
                var batches = batchesInfo.Batches
                    .OrderBy(batch => batch.CompletionTime)
                    .ThenBy(batch => batch.CreationTime)
                    .ToList();

                foreach (var batch in batches)
                {
                    AddBatchToList(batch);
                }
            }
            finally
            {
                IsLoading = false;
            }
        }

        private void AddBatchToList(SolroVan.dormebex_batch_t batch)
        {
            // Complete and Errored batches move from the active list to the complete list. Unknown
            // and Cancelled batches are removed from the active list and never added to the
            // complete list. Every other status is added to or updated in the active list.
            if (batch.Status == SolroVan.BatchStatus.Complete || batch.Status == SolroVan.BatchStatus.Errored)
            {
                RemoveFromActiveList(batch);
                AddBatchToCompleteList(batch);
            }
            else if (batch.Status != SolroVan.BatchStatus.Unknown && batch.Status != SolroVan.BatchStatus.Cancelled)
            {
                AddBatchToActiveList(batch);
            }
            else
            {
                RemoveFromActiveList(batch);
            }
        }

        private void RemoveFromActiveList(SolroVan.dormebex_batch_t batch)
        {
            // Rows are matched by BatchId. If there is no match, nothing changes.
            var activeItem = ActiveViewModel.Items
                .FirstOrDefault(e => e.BatchId == batch.BatchId);

            if (activeItem is not null)
            {
                ActiveViewModel.Items.Remove(activeItem);
            }
        }

        private void AddBatchToActiveList(SolroVan.dormebex_batch_t batch)
        {
            // Only the Download type counts as a download. Every other batch type is shown as an
            // upload.
            if (batch.Type == SolroVan.BatchType.Download)
            {
                AddOrUpdateActiveBatchItem(batch);
            }
            else
            {
                AddOrUpdateActiveBatchItem(batch, true);
            }
        }

        private void AddBatchToCompleteList(SolroVan.dormebex_batch_t batch)
        {
            var completedItem = CompleteViewModel.Items
                .FirstOrDefault(e => e.BatchId == batch.BatchId);

            // A row is added only once. An existing complete row is not refreshed on later loads.
            if (completedItem is null)
            {
                if (batch.Type == SolroVan.BatchType.Download)
                {
                    CompleteViewModel.Items.Insert(0, CreateCompleteBatchItemVM(batch));
                }
                else
                {
                    CompleteViewModel.Items.Insert(0, CreateCompleteBatchItemVM(batch, true));
                }
            }
        }

        private void RemoveBatchFromCompleteList(SolroVan.dormebex_batch_t batch)
        {
            // Matches by BatchId and removes the row only if it is present.
            var completeItem = CompleteViewModel.Items
                .FirstOrDefault(e => e.BatchId == batch.BatchId);

            if (completeItem is not null)
            {
                CompleteViewModel.Items.Remove(completeItem);
            }
        }

        /// <summary>
        /// Returns the existing row it updated, or null when it inserted a new one.
        /// </summary>
        private ActiveItemViewModel AddOrUpdateActiveBatchItem(SolroVan.dormebex_batch_t batch, bool isUpload = false)
        {
            var activeItem = ActiveViewModel.Items.FirstOrDefault(e => e.BatchId == batch.BatchId);

            if (activeItem is null)
            {
                ActiveViewModel.Items.Insert(0, CreateActiveBatchItemVM(batch, isUpload));
            }
            else
            {
                // Only progress and status fields are refreshed. BatchId, Data and the
                // upload/download flag keep the values from when the row was created.
                activeItem.Value = batch.TaskCompletedCount;
                activeItem.MaximumValue = batch.TaskCount;
                activeItem.Progress = batch.TransferProgress;
                activeItem.Active = batch.Status == SolroVan.BatchStatus.Active;
                activeItem.HasError = batch.Status == SolroVan.BatchStatus.Errored;
                activeItem.ErrorMessage = batch.ErrorDescription;
            }

            return activeItem;
        }

        private ActiveItemViewModel CreateActiveBatchItemVM(SolroVan.dormebex_batch_t batch,
            bool isUpload = false)
        {
            // Value and MaximumValue count finished and total tasks, while Progress carries the
            // separate transfer progress figure.
            var item = new ActiveItemViewModel(_messenger)
            {
                Value = batch.TaskCompletedCount,
                MaximumValue = batch.TaskCount,
                Progress = batch.TransferProgress,
                Active = batch.Status == SolroVan.BatchStatus.Active,
                HasError = batch.Status == SolroVan.BatchStatus.Errored,
                ErrorMessage = batch.ErrorDescription,
                BatchId = batch.BatchId,
                Data = batch,
            };

            if (isUpload)
            {
                item.IsUpload = true;
            }
            else
            {
                item.IsDownload = true;
            }

            return item;
        }

        private CompleteItemViewModel CreateCompleteBatchItemVM(SolroVan.dormebex_batch_t batch,
            bool isUpload = false)
        {
            // CompletionTime is read as Unix seconds and converted with a zero offset. The "dd MMM
            // yy" format takes its month names from the current culture.
            var completionDate = DateTimeOffset.FromUnixTimeSeconds(batch.CompletionTime).ToString("dd MMM yy");

            var item = new CompleteItemViewModel(_messenger)
            {
                CompletedTasks = batch.TaskCompletedCount,
                BatchId = batch.BatchId,
                Data = batch,
                UpdateDate = completionDate,
                HasError = batch.Status == SolroVan.BatchStatus.Errored,
                ErrorMessage = batch.ErrorDescription,
            };

            if (isUpload)
            {
                item.IsUpload = true;
            }
            else
            {
                item.IsDownload = true;
            }

            return item;
        }
    }
}
