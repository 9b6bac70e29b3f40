/*
 * Backs one row in the completed transfers list for a batch. Setting CompletedTasks rebuilds
 * DisplayName, and HasError keeps HasNoError opposite. Click sends the row itself through the
 * messenger. Cancel asks SolroVanModel to cancel BatchId and then sends a reload message carrying
 * the row, so receivers can refresh after the change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using SolroVan;
using System;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Transfers
{
    public class CompleteItemViewModel : ObservableObject
    {
        private IMessenger _messenger;
        private string _displayName;

        public string DisplayName
        {
            get { return _displayName; }
            set { SetProperty(ref _displayName, value); }
        }

        private string _updateDate;

        public string UpdateDate
        {
            get { return _updateDate; }
            set { SetProperty(ref _updateDate, value); }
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
            set { 
                // HasNoError is rewritten on every set; a new row has both false until HasError is
                // first assigned.
                SetProperty(ref _hasError, value);
                HasNoError = !value;
            }
        }

        private bool _hasNoError;

        public bool HasNoError
        {
            get { return _hasNoError; }
            set
            {
                SetProperty(ref _hasNoError, value);
            }
        }


        private string _errorMessage;

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { SetProperty(ref _errorMessage, value); }
        }

        private uint _completedTasks;

        public uint CompletedTasks
        {
            get { return _completedTasks; }
            // SetDisplayText reads the field just stored, so DisplayName follows the last value
            // assigned.
            set { SetProperty(ref _completedTasks, value); SetDisplayText(_completedTasks); }
        }
        /// <summary>
        /// Stays 0 until set; Cancel passes it to SolroVanModel.CancelBatch.
        /// </summary>
        public uint BatchId { get; set; }
        public object? Data { get; set; }

        private void SetDisplayText(uint completedItems)
        {
            // Example: 1 gives "01 item", 0 gives "00 items", 12 gives "12 items".
            DisplayName = GetFormatedNum(completedItems) + " " + (completedItems != 1 ? "items" : "item");
        }

        #region Commands
        public ICommand ClickCommand { get; }
        public ICommand? CancelCommand { get; set; }
        #endregion

        public CompleteItemViewModel(IMessenger messenger)
        {
            _messenger = messenger;
            CancelCommand = new RelayCommand(Cancel);
            ClickCommand = new RelayCommand(Click);
        }

        private void Click()
        {
            System.Console.WriteLine("Click Batch console");
            var message = new TransferItemClickMessage(this);
            _messenger.Send(message);
        }


        private void Cancel()
        {
            // The reload message goes out only after CancelBatch returns, so any receiver that
            // reloads does so after the cancel request has been made.
            SolroVanModel.CancelBatch(BatchId);
            var message = new TransferItemReloadMessage(this);
            _messenger.Send(message);
        }

        private string GetFormatedNum(uint numFiles)
        {
            // Pads single digits to two places: 4 becomes "04".
            if (numFiles < 10)
                return $"0{numFiles}";
            return $"{numFiles}";
        }
    }
}
