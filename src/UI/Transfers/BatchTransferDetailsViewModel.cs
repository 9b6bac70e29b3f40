/*
 * Shows the summary and task list of one batch, fetched from SolroVanModel by batch id.
 * LoadDetails(batchId) asks for the batch status and records a null reply in IsErrored. Otherwise
 * it hands the response to LoadDetails(batchId, resp), which fills the summary strings and state
 * flags and then calls LoadItems. LoadItems fetches the tasks and merges them into Items by
 * TaskId, re-sorting by DisplayName only when rows were added. _batchId is shared by all of these
 * and by Pause, Resume and Cancel, so the commands act on whichever batch loaded last, and the
 * parameterless LoadDetails refreshes that batch.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.UI.Client;
using Flow_Capture_Connect.Utils;
using SolroVan;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Transfers
{
    public class BatchTransferDetailsViewModel : ObservableObject
    {
        /// <summary>
        /// Rows are updated in place by TaskId on each load, so per-row state such as an open error
        /// panel survives a refresh of the same batch.
        /// </summary>
        public ObservableCollection<BatchTransferItemViewModel> Items { get; } = new ObservableCollection<BatchTransferItemViewModel>();

        private bool _showPanel;

        public bool ShowPanel
        {
            get { return _showPanel; }
            set { SetProperty(ref _showPanel, value); }
        }

        private string _title;

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        private string _transferedSize;

        public string TransferedSize
        {
            get { return _transferedSize; }
            set { SetProperty(ref _transferedSize, value); }
        }

        private string _totalSize;

        public string TotalSize
        {
            get { return _totalSize; }
            set { SetProperty(ref _totalSize, value); }
        }

        private string _speed;

        public string Speed
        {
            get { return _speed; }
            set { SetProperty(ref _speed, value); }
        }

        private string _duration;

        public string Duration
        {
            get { return _duration; }
            set { SetProperty(ref _duration, value); }
        }

        private uint _progress;

        public uint Progress
        {
            get { return _progress; }
            set { SetProperty(ref _progress, value); }
        }

        private string _progressPerc;

        public string ProgressPerc
        {
            get { return _progressPerc; }
            set { SetProperty(ref _progressPerc, value); }
        }

        private bool _isDownload;

        public bool IsDownload
        {
            get { return _isDownload; }
            set { SetProperty(ref _isDownload, value); }
        }

        private bool _active;

        public bool Active
        {
            get { return _active; }
            set 
            {
                // IsNotActive is rewritten on every set so the pair stays opposite for bindings.
                SetProperty(ref _active, value);
                IsNotActive = !value;
            }
        }

        private bool _isNotActive;

        public bool IsNotActive
        {
            get { return _isNotActive; }
            set { SetProperty(ref _isNotActive, value); }
        }

        private bool _isCompleted;

        public bool IsCompleted
        {
            get { return _isCompleted; }
            protected set 
            { 
                // Sets IsNotCompleted to the opposite, but LoadDetails assigns IsNotCompleted
                // again right after, so that later value is what binds.
                SetProperty(ref _isCompleted, value);
                IsNotCompleted = !value;
            }
        }

        private bool _isNotCompleted;

        public bool IsNotCompleted
        {
            get { return _isNotCompleted; }
            protected set { SetProperty(ref _isNotCompleted, value); }
        }

        private bool _isErrored;

        public bool IsErrored
        {
            get { return _isErrored; }
            protected set { SetProperty(ref _isErrored, value); }
        }

        private bool _sortAscending;

        public bool SortAscending
        {
            get { return _sortAscending; }
            // SortDescending is kept opposite; the constructor's SortAscending = true leaves
            // SortDescending false.
            protected set { SetProperty(ref _sortAscending, value); SortDescending = !value; }
        }

        private bool _sortDescending;

        public bool SortDescending
        {
            get { return _sortDescending; }
            protected set
            {
                SetProperty(ref _sortDescending, value);

            }
        }

        /// <summary>
        /// True only while SortTasksList rebuilds Items; LoadItems returns at once while it is set,
        /// so no merge runs against a list that has just been cleared.
        /// </summary>
        private bool isSorting;

        #region Commands
        public ICommand CloseCommand { get; }
        public ICommand PauseCommand { get; }
        public ICommand ResumeCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand SortItemsCommand { get; }
        #endregion

        /// <summary>
        /// UInt32.MaxValue marks that no batch is loaded: the first LoadDetails for any other id
        /// clears Items, and the parameterless LoadDetails called before that asks for the status
        /// of this value.
        /// </summary>
        private uint _batchId = UInt32.MaxValue;

        public BatchTransferDetailsViewModel()
        {
            ShowPanel = true;
            SortAscending = true;
            CloseCommand = new RelayCommand(Close);
            PauseCommand = new RelayCommand(Pause);
            ResumeCommand = new RelayCommand(Resume);
            CancelCommand = new RelayCommand(Cancel);
            SortItemsCommand = new RelayCommand(SortItems);
        }

        private void Pause()
        {
            // Active is flipped locally straight after the call; the next LoadDetails overwrites
            // it from the reported status.
            if (Active)
            {
                SolroVanModel.StopBatch(_batchId);
                Active = false;
            }
        }

        private void Resume()
        {
            if (!Active)
            {
                SolroVanModel.RestartBatch(_batchId);
                Active = true;
            }
        }

        /// <summary>
        /// Cancels an active or paused batch and closes the panel.
        /// </summary>
        private void Cancel()
        {
            // IsNotCompleted is false for both Complete and Cancelled statuses, and before any
            // load, so in those cases the batch is left alone and the panel stays open.
            if (IsNotCompleted)
            {
                SolroVanModel.CancelBatch(_batchId);
                Active = false;
                Close();
            }
        }

        private void SortItems()
        {
            // Toggles first, so the first press after construction sorts descending (Z to A) and
            // the next press ascending.
            SortAscending = !SortAscending;
            SortTasksList(SortAscending);
        }

        private void SortTasksList(bool ascending)
        {
            isSorting = true;
            try
            {
                List<BatchTransferItemViewModel> tempList = new List<BatchTransferItemViewModel>();
                if (ascending)
                {
                    // OrderBy is stable and uses the default string comparer, so rows with equal
                    // names keep their current relative order.
                    tempList = Items.OrderBy(e => e.DisplayName).ToList();
                }
                else
                {
                    tempList = Items.OrderByDescending(e => e.DisplayName).ToList();
                }
                // Clearing and re-adding the same row objects raises a Reset and then one Add per
                // row on the collection, rather than recreating the view models.
                Items.Clear();
                tempList.ForEach(e =>
                {
                    Items.Add(e);
                });
            }
            finally
            {
                // In finally so an exception while sorting cannot leave LoadItems blocked for
                // good.
                isSorting = false;
            }
        }

        public void LoadDetails(uint batchId, dormebex_getBatchStatusResp batchStatusResp)
        {
            // Rows from a previous batch are dropped only when the id changes; reloading the same
            // id keeps the rows for merging.
            if (_batchId != batchId)
                Items.Clear();

            _batchId = batchId;
            // Example: 3 of 12 files done gives "03/12 Items".
            Title = GetFormatedTitle(batchStatusResp.NumFilesCompleted, batchStatusResp.NumFiles);
            Duration = AssetUtility.GetFormattedDuration(batchStatusResp.Duration);
            TransferedSize = SizeConvertionUtility.SizeSuffix((long)batchStatusResp.NumBytesCompleted);
            TotalSize = SizeConvertionUtility.SizeSuffix((long)batchStatusResp.NumBytes);
            Speed = GetFormattedSpeed(batchStatusResp.Speed);
            Progress = batchStatusResp.TransferProgress;
            // Example: progress 45 gives "45%", and 0 gives "0%".
            ProgressPerc = batchStatusResp.TransferProgress == 0 ? "0%" : $"{batchStatusResp.TransferProgress}%";
            // Active and Complete set their flags; Cancelled also clears IsNotCompleted.
            Active = batchStatusResp.Status == (uint)BatchStatus.Active;
            IsCompleted = batchStatusResp.Status == (uint)BatchStatus.Complete;
            // Must follow IsCompleted, whose setter would otherwise overwrite this value. For a
            // Cancelled batch, IsCompleted is false, its setter sets IsNotCompleted true, and this
            // line sets it back to false.
            IsNotCompleted = !IsCompleted && batchStatusResp.Status != (uint)BatchStatus.Cancelled;
            LoadItems(batchId);
        }

        /// <summary>
        /// Once a status request has returned null, later calls for the batch on show return at
        /// once, until another batch loads.
        /// </summary>
        public void LoadDetails(uint batchId)
        {
            if (_isErrored && batchId == _batchId)
                return;
            var batchStatusResp = SolroVanModel.GetBatchStatus(batchId);
            if (batchStatusResp == null)
            {
                IsErrored = true;
                return;
            }
            // Cleared before delegating because LoadItems returns early while IsErrored is set; an
            // error left over from another batch would otherwise block the task list.
            IsErrored = false;
            LoadDetails(batchId, batchStatusResp);
        }

        /// <summary>
        /// Refreshes whatever batch loaded last, with the same error short-circuit as
        /// LoadDetails(uint).
        /// </summary>
        public void LoadDetails()
        {
            LoadDetails(_batchId);
        }

        private string GetFormatedTitle(uint numFilesCompleted, uint numFiles)
        {
            string numFilesDisplay = GetFormatedNum(numFiles);

            return GetFormatedNum(numFilesCompleted) +"/"+ numFilesDisplay + " Items";
        }

        private string GetFormatedNum(uint numFiles)
        {
            // Two-digit padding for the title: 5 gives "05", 42 gives "42".
            if (numFiles < 10)
                return $"0{numFiles}";
            return $"{numFiles}";
        }

        private string GetFormattedSpeed(double speed)
        {

            // Each step divides by the same value it tests against and rounds to two places. For
            // example, 2,048,000 gives "2 MB/s", 1500 gives "1.46 KB/s", and 512.5, below the
            // first step, prints as "512.5 B/s".
            if (speed >= 1.024e9)
                return $"{Math.Round(speed / 1.024e9, 2)} GB/s";
            if (speed >= 1.024e6)
                return $"{Math.Round(speed / 1.024e6, 2)} MB/s";
            if (speed >= 1024)
                return $"{Math.Round(speed / 1024 ,2)} KB/s";
            return $"{speed} B/s";
        }

        private void LoadItems(uint batchId)
        {
            // Returns without change while sorting, while the status request has failed, or when
            // the task request gives null.
            if (isSorting)
                return;
            if (_isErrored)
                return;
            var batchTasksResp = SolroVanModel.GetBatchTasks(batchId);
            if (batchTasksResp == null)
                return;

            var added = false;
            foreach (var task in batchTasksResp.Tasks)
            {
                // Each task scans Items for a matching TaskId, so a task seen on an earlier load
                // updates its row instead of adding a second one.
                var viewItem = Items.FirstOrDefault(i => i.TaskId == task.TaskId);
                if(viewItem == null)
                {
                    // IsDownload is copied from this panel when the row is built; the update
                    // branch below never touches it, so later changes to the panel's flag don't
                    // reach existing rows.
                    BatchTransferItemViewModel vm = new BatchTransferItemViewModel(batchId, task.TaskId)
                    {
                        DisplayName = task.Filename,
                        IsCancelled = task.Status == dormebex_task_t.Types.TaskStatus.Cancelled,
                        InProgress = task.Status == dormebex_task_t.Types.TaskStatus.Transferring,
                        IsCompleted = task.Status == dormebex_task_t.Types.TaskStatus.Complete,
                        Progress = task.CombinedProgress == 0 ? "0%" : $"{task.CombinedProgress}%",
                        IsDownload = IsDownload,
                        IsUpload = !IsDownload,
                        HasError = task.Status == dormebex_task_t.Types.TaskStatus.Errored,
                        ErrorMessage = task.ErrorDescription,
                        CancelVisible = task.Status < dormebex_task_t.Types.TaskStatus.Complete,
                    };
                    Items.Add(vm);
                    added = true;
                }
                else
                {
                    // Updates the status fields only; DisplayName, direction and ErrorPanel keep
                    // what they had.
                    viewItem.IsCompleted = task.Status == dormebex_task_t.Types.TaskStatus.Complete;
                    viewItem.InProgress = task.Status == dormebex_task_t.Types.TaskStatus.Transferring;
                    viewItem.Progress = task.CombinedProgress == 0 ? "0%" : $"{task.CombinedProgress}%";
                    viewItem.IsCancelled = task.Status == dormebex_task_t.Types.TaskStatus.Cancelled;
                    viewItem.HasError = task.Status == dormebex_task_t.Types.TaskStatus.Errored;
                    viewItem.ErrorMessage = task.ErrorDescription;
                    // CancelVisible relies on the order of the TaskStatus values: only statuses
                    // numerically below Complete show the cancel control.
                    viewItem.CancelVisible = task.Status < dormebex_task_t.Types.TaskStatus.Complete;
                }
            }
            // Sorting only on additions keeps the order steady during refreshes where tasks only
            // change status.
            if (added)
                SortTasksList(SortAscending);

        }

        private void Close()
        {
            // Only hides the panel; Items and _batchId stay, so reopening the same batch keeps its
            // rows.
            ShowPanel = false;
        }


    }
}
