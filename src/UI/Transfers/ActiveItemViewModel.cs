/*
 * Backs one row in the active transfers list for a single batch, exposing bindable flags, counts
 * and commands. Every setter goes through ObservableObject.SetProperty, and the paired properties
 * Active/IsNotActive and HasError/HasNoError are kept opposite by the first one's setter. Value
 * and MaximumValue both rebuild DisplayName, so either can be set first. Pause, Resume and Cancel
 * call SolroVanModel with BatchId, which must be assigned before any command runs. Click hands the
 * row itself to other components through the messenger.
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
    public class ActiveItemViewModel : ObservableObject
    {
        private IMessenger _messenger;
        /// <summary>
        /// Starts true with IsNotActive false, so a new row reads as running until Pause or Cancel.
        /// </summary>
        private bool _active = true;
        private bool _isNotActive;

        public bool Active
        {
            get { return _active; }
            set
            {
                // IsNotActive is assigned on every set, even when SetProperty finds no change, so
                // the pair stays opposite.
                SetProperty(ref _active, value);
                IsNotActive = !value;
            }
        }

        public bool IsNotActive
        {
            get { return _isNotActive; }
            set { SetProperty(ref _isNotActive, value); }
        }

        private bool _hasError;

        public bool HasError
        {
            get { return _hasError; }
            set
            {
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

        private uint _progress;

        public uint Progress
        {
            get { return _progress; }
            set { SetProperty(ref _progress, value); }
        }

        private uint _value;

        public uint Value
        {
            get { return _value; }
            // Each property passes its new value and the other's stored field, so the text is
            // right whichever of the two is set last.
            set { SetProperty(ref _value, value); SetDisplayValue(value, _maximumValue); }
        }

        private uint _maximumValue;

        public uint MaximumValue
        {
            get { return _maximumValue; }
            set { SetProperty(ref _maximumValue, value); SetDisplayValue(_value, value); }
        }

        private string _displayName;

        public string DisplayName
        {
            get { return _displayName; }
            set { SetProperty(ref _displayName, value); }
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

        private bool _errorPanel;

        public bool ErrorPanel
        {
            get { return _errorPanel; }
            set { SetProperty(ref _errorPanel, value); }
        }


        /// <summary>
        /// Stays 0 until set; the commands pass it straight to SolroVanModel.
        /// </summary>
        public uint BatchId { get; set; }
        public object? Data { get; set; }

        private void SetDisplayValue(uint currentValue, uint maximumValue)
        {
            // Example: Value 3 and MaximumValue 12 give "03 / 12 items"; a maximum of exactly 1
            // gives the singular "item", and 0 gives "items".
            DisplayName = GetFormatedNum(currentValue) + " / " + GetFormatedNum(maximumValue) + " " + (maximumValue !=1? "items" : "item");

        }

        #region Commands
        public ICommand ClickCommand { get; }
        public ICommand PauseCommand { get; }
        public ICommand ResumeCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand ShowHideErrorPanelCommand { get; }
        #endregion

        public ActiveItemViewModel(IMessenger messenger)
        {
            _messenger = messenger;

            ClickCommand = new RelayCommand(Click);
            PauseCommand = new RelayCommand(Pause);
            ResumeCommand = new RelayCommand(Resume);
            CancelCommand = new RelayCommand(Cancel);
            ShowHideErrorPanelCommand = new RelayCommand(ShowHideErrorPanel);
        }

        private void Click()
        {
            // The message carries this row, so a receiver can read BatchId or Data from it.
            var message = new TransferItemClickMessage(this);
            _messenger.Send(message);
        }

        private void Pause()
        {
            // The guard keeps a second press from calling StopBatch on a batch this row already
            // shows as paused.
            if (Active)
            {
                SolroVanModel.StopBatch(BatchId);
                Active= false;
            }
           
        }

        private void Resume()
        {
            
            if (!Active)
            {
                SolroVanModel.RestartBatch(BatchId);
                Active = true;

            }
        }

        private void Cancel()
        {
            SolroVanModel.CancelBatch(BatchId);
            // No guard here: the batch is cancelled from either state and the row ends inactive.
            Active = false;
            
        }

        private void ShowHideErrorPanel()
        {
            ErrorPanel = !ErrorPanel;
        }

        private string GetFormatedNum(uint numFiles)
        {
            // Pads single digits to two places: 7 becomes "07", 0 becomes "00", 123 stays "123".
            if (numFiles < 10)
                return $"0{numFiles}";
            return $"{numFiles}";
        }
    }
}
