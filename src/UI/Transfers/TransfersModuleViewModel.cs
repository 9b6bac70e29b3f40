/*
 * Coordinates the transfers area, switching between a directory view and a transfers view and
 * polling for progress. It listens on the shared messenger: upload and download requests fill and
 * open the matching confirmation panel, and a ConfirmMessage from either confirm view returns to
 * the transfers list. Two auto-reset timers run from construction. One fires every second and
 * refreshes either the open batch details panel or the list; the other reloads the list every two
 * seconds. Timer callbacks run off the UI thread, so the LoadDetails and LoadItems calls are
 * marshalled through the application dispatcher.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.UI.Elements.FileExplorer;
using Microsoft.Extensions.DependencyInjection;
using System.Timers;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Transfers
{
    public class TransfersModuleViewModel : ObservableRecipient, IRecipient<RequestUploadFilesMessage>, IRecipient<RequestDownloadFilesMessage>, IRecipient<ConfirmMessage>
    {
        private readonly IServiceProvider _serviceProvider;

        private readonly IMessenger _messenger;

        private bool _transfersViewVisible;

        private bool _transfersViewNotVisible;

        /// <summary>
        /// Fast poll every TIME_INTERVAL milliseconds, driving OnElapsed.
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// Slower poll every UPDATE_TIME_INTERVAL milliseconds, driving OnUpdateElapsed.
        /// </summary>
        private System.Timers.Timer _updateTimer;

        protected const int UPDATE_TIME_INTERVAL = 2000;
        protected const int TIME_INTERVAL = 1000;

        /// <summary>
        /// Set while OnElapsed runs; both timer handlers skip their tick while it is set.
        /// </summary>
        private bool _loading;

        private bool _updating;

        public bool TransfersViewVisible
        {
            get => _transfersViewVisible;
            set
            {
                SetProperty(ref _transfersViewVisible, value);
                // Keeps the inverse flag in step, so after this setter the two are never equal.
                TransfersViewNotVisible = !value;
            }
        }

        public bool TransfersViewNotVisible
        {
            get => _transfersViewNotVisible;
            private set => SetProperty(ref _transfersViewNotVisible, value);
        }

        public DirectoryViewModel DirectoryViewModel { get; }

        public TransfersViewModel TransfersViewModel { get; }

        public ICommand ShowDirectoryCommand { get; }

        public ICommand ShowTransfersCommand { get; }

        public TransfersModuleViewModel(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;

            _messenger = serviceProvider.GetRequiredService<IMessenger>();
            // Registers for the three message types handled by the Receive overloads below.
            _messenger.Register<RequestUploadFilesMessage>(this);
            _messenger.Register<RequestDownloadFilesMessage>(this);
            _messenger.Register<ConfirmMessage>(this);

            DirectoryViewModel = new DirectoryViewModel(_messenger);
            TransfersViewModel = new TransfersViewModel(_messenger);
            ShowDirectoryCommand = new RelayCommand(ShowDirectoryView);
            ShowTransfersCommand = new RelayCommand(ShowTransfersView);

            _timer = new();
            _timer.AutoReset = true;
            _timer.Interval = TIME_INTERVAL;
            _timer.Elapsed += OnElapsed;
            // Enabling here starts polling before ShowDirectoryView has set the initial
            // visibility.
            _timer.Enabled = true;

            _updateTimer = new();
            _updateTimer.AutoReset = true;
            _updateTimer.Interval = UPDATE_TIME_INTERVAL;
            _updateTimer.Elapsed += OnUpdateElapsed;
            _updateTimer.Enabled = true;

            // Starts on the directory view, which also triggers its first refresh.
            ShowDirectoryView();
        }

        private void OnElapsed(Object? source, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on thread-pool threads, so a tick can arrive
            // while a previous one is still waiting on the dispatcher; this flag drops it.
            if (_loading)
            {
                return;
            }
            _loading = true;
            try
            {
                // Refresh the transfers list if the transfers view is visible
                if (TransfersViewModel.IsVisible && TransfersViewModel.HasActiveTransfers)
                {
                    // Refresh the transfer batch details panel if visible, and the transfer batch is active
                    if (TransfersViewModel.BatchTransferDetailsViewModel.ShowPanel
                        && !TransfersViewModel.BatchTransferDetailsViewModel.IsCompleted
                        && !TransfersViewModel.BatchTransferDetailsViewModel.IsErrored)
                    {
                        // Invoke blocks this timer thread until the UI thread has run the load, so
                        // _loading stays set for the whole refresh.
                        App.Current.Dispatcher.Invoke(() =>
                        {
                            TransfersViewModel.BatchTransferDetailsViewModel.LoadDetails();
                        });
                        // Skips the list reload on this tick; the return still passes through
                        // finally, which clears _loading.
                        return;
                    }
                    else if (!TransfersViewModel.IsLoading)
                    {
                        App.Current.Dispatcher.Invoke(() =>
                        {
                            TransfersViewModel.LoadItems();
                        });
                    }
                }
            }
            finally
            {
                _loading = false;
            }
        }

        private void OnUpdateElapsed(Object? source, ElapsedEventArgs e)
        {
            // Yields to a running fast refresh rather than loading at the same time.
            if (_loading)
            {
                return;
            }
            _updating = true;
            // When no load is in progress a full LoadItems runs on the UI thread; otherwise
            // ReloadItems is called instead.
            if (!TransfersViewModel.IsLoading)
            {
                App.Current.Dispatcher.Invoke(() =>
                {
                    TransfersViewModel.LoadItems();
                });
            }
            else
            {
                TransfersViewModel.ReloadItems();
            }
            _updating = false;
        }

        public void Receive(ConfirmMessage message)
        {
            // Any other ConfirmMessage payload is ignored here.
            if (message.Value is ConfirmDownloadViewModel || message.Value is ConfirmUploadViewModel)
            {
                // Switching views also hides all three panels, which is what closes the upload
                // panel after its Confirm.
                ShowTransfersView();
            }
        }

        /// <summary>
        /// Each Show method sets the whole visibility state, not just the part that changes, so the
        /// result does not depend on the previous view.
        /// </summary>
        private void ShowDirectoryView()
        {
            TransfersViewVisible = false;
            TransfersViewModel.IsVisible = false;
            DirectoryViewModel.IsVisible = true;
            DirectoryViewModel.Refresh();
        }

        public void ShowTransfersView()
        {
            TransfersViewVisible = true;
            TransfersViewModel.IsVisible = true;
            // Closes all three panels before reloading the list.
            TransfersViewModel.ConfirmUploadViewModel.ShowPanel = false;
            TransfersViewModel.ConfirmDownloadViewModel.ShowPanel = false;
            TransfersViewModel.BatchTransferDetailsViewModel.ShowPanel = false;
            TransfersViewModel.ReloadItems();
            DirectoryViewModel.IsVisible = false;
        }

        private void ShowUploadConfirmationView()
        {
            TransfersViewVisible = true;
            TransfersViewModel.IsVisible = true;
            // Unlike ShowTransfersView, the list is not reloaded and the upload panel is the one
            // left open.
            TransfersViewModel.ConfirmUploadViewModel.ShowPanel = true;
            TransfersViewModel.ConfirmDownloadViewModel.ShowPanel = false;
            TransfersViewModel.BatchTransferDetailsViewModel.ShowPanel = false;
            DirectoryViewModel.IsVisible = false;
        }

        private void ShowDownloadConfirmationView()
        {
            TransfersViewVisible = true;
            TransfersViewModel.IsVisible = true;
            TransfersViewModel.ConfirmDownloadViewModel.ShowPanel = true;
            TransfersViewModel.BatchTransferDetailsViewModel.ShowPanel = false;
            TransfersViewModel.ConfirmUploadViewModel.ShowPanel = false;
            DirectoryViewModel.IsVisible = false;
        }

        public void Receive(RequestUploadFilesMessage message)
        {
            // Panel contents are filled first, then the panel is shown, unless no batch was made.
            if (TransfersViewModel.ConfirmUploadFiles(message.Value))
            {
                ShowUploadConfirmationView();
            }
        }

        public void Receive(RequestDownloadFilesMessage message)
        {
            // Only a true result from ConfirmDownloadFiles opens the panel; on false the current
            // view is left as it is.
            if (TransfersViewModel.ConfirmDownloadFiles(message.Value))
            {
                ShowDownloadConfirmationView();
            }
        }
    }
}
