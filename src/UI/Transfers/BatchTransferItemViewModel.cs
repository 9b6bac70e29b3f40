/*
 * Represents one task row in the batch details list. BatchId and TaskId are fixed at construction
 * and identify the task, both for matching in BatchTransferDetailsViewModel.LoadItems and for
 * SolroVanModel.CancelTask. The status properties are plain bindable values written from outside
 * on each load; only IsCancelled derives another property. Cancel and the error-panel toggle are
 * the row's own actions.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Transfers
{
    public class BatchTransferItemViewModel : ObservableObject
    {
        /// <summary>
        /// Read-only so a row can't be rebound to another task after LoadItems has matched it by
        /// TaskId.
        /// </summary>
        public uint BatchId { get; }
        public string TaskId { get; }

        private string _displayName;

        public string DisplayName
        {
            get { return _displayName; }
            set { SetProperty(ref _displayName, value); }
        }

        private bool _inProgress;

        public bool InProgress
        {
            get { return _inProgress; }
            set { SetProperty(ref _inProgress, value); }
        }

        private string _progress;

        public string Progress
        {
            get { return _progress; }
            set { SetProperty(ref _progress, value); }
        }

        private bool _isCompleted;

        public bool IsCompleted
        {
            get { return _isCompleted; }
            set { SetProperty(ref _isCompleted, value); }
        }

        private bool _isNotCompleted;

        /// <summary>
        /// Independent of IsCompleted: it changes only when assigned, and LoadItems doesn't assign
        /// it.
        /// </summary>
        public bool IsNotCompleted
        {
            get { return _isNotCompleted; }
            set { SetProperty(ref _isNotCompleted, value); }
        }

        private bool _isDownload;

        public bool IsDownload
        {
            get { return _isDownload; }
            set { SetProperty(ref _isDownload, value); }
        }

        private bool _isUpload;

        public bool IsUpload
        {
            get { return _isUpload; }
            set { SetProperty(ref _isUpload, value); }
        }

        private bool _hasError;

        public bool HasError
        {
            get { return _hasError; }
            set { SetProperty(ref _hasError, value); }
        }

        private string _errorMessage;

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { SetProperty(ref _errorMessage, value); }
        }

        private bool _errorPanel;

        public bool ErrorPanel
        {
            get { return _errorPanel; }
            set { SetProperty(ref _errorPanel, value); }
        }

        private bool _isCancelled;

        public bool IsCancelled
        {
            get { return _isCancelled; }
            set 
            {
                // IsNotCancelled follows on each set, so LoadItems keeps both in step by writing
                // IsCancelled alone.
                SetProperty(ref _isCancelled, value);
                IsNotCancelled = !value;
            }
        }

        private bool _isNotCancelled;

        public bool IsNotCancelled
        {
            get { return _isNotCancelled; }
            set { SetProperty(ref _isNotCancelled, value); }
        }

        private bool _cancelVisible;

        public bool CancelVisible
        {
            get { return _cancelVisible; }
            set { SetProperty(ref _cancelVisible, value); }
        }



        #region Commands
       

        /// <summary>
        /// Settable, so a caller can replace the command built in the constructor.
        /// </summary>
        public ICommand? CancelCommand { get; set; }
        public ICommand ShowHideErrorPanelCommand { get; }
        #endregion
        public BatchTransferItemViewModel(uint batchId, string taskId)
        {
            BatchId= batchId;
            TaskId= taskId;
            CancelCommand = new RelayCommand(Cancel);
            ShowHideErrorPanelCommand = new RelayCommand(ShowHideErrorPanel);
        }

        private void Cancel()
        {
            // IsCancelled isn't set here; it changes only when the next load reads the task as
            // Cancelled, and until then each press calls CancelTask again.
            if (!IsCancelled)
            {
                SolroVanModel.CancelTask(BatchId, TaskId);
                // InProgress is cleared at once so the row stops showing as transferring before
                // the next status load.
                InProgress = false;
            }
        }

        private void ShowHideErrorPanel()
        {
            // Toggles the error detail; LoadItems never resets it, so the panel stays as the user
            // left it across refreshes.
            ErrorPanel = !ErrorPanel;
        }
    }
}
