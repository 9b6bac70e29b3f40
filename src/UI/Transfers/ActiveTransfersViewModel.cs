/*
 * Holds the ActiveItemViewModel rows for an expander panel and prepares a repeating timer that is
 * created disabled. The constructor stores the messenger and calls the base ShowHidePanel once.
 */
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.UI.Client;
using SolroVan;
using System.Collections.ObjectModel;
using System.Timers;

namespace Flow_Capture_Connect.UI.Transfers
{
    public class ActiveTransfersViewModel : ExpanderPanelViewModel
    {

        private Timer _timer;
        protected const int TIME_INTERVAL = 1000;
        private IMessenger _messenger;
        public ObservableCollection<ActiveItemViewModel> Items { get; } = new ObservableCollection<ActiveItemViewModel>();

        public ActiveTransfersViewModel(IMessenger messenger)
        {
            _messenger = messenger;
            _timer = new Timer();
            _timer.AutoReset = true;
            // TIME_INTERVAL is in milliseconds, so with AutoReset the timer would raise Elapsed
            // once a second after Enabled is set true.
            _timer.Interval = TIME_INTERVAL;
            _timer.Elapsed += OnElapsed;
            _timer.Enabled = false;
            ShowHidePanel();
        }

        private void OnElapsed(object sender, ElapsedEventArgs e)
        {
        }
    }
}
