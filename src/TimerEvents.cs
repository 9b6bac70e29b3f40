/*
 * Broadcasts a HideNewConnectionViewMessage through the app's shared messenger once a second,
 * starting as soon as a TimerEvents is constructed; Elapsed runs on a thread-pool thread, so
 * recipients are called off the UI thread.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using System.Timers;

using Flow_Capture_Connect.Messages;

namespace Flow_Capture_Connect {
    public class TimerEvents {
        // =======================
        // = Protected Constance =
        // =======================
        protected const int TIME_INTERVAL = 1000;

        // ===================
        // = Private Members =
        // ===================
        private readonly IMessenger _messenger;
        private Timer _timer;

        // ====================
        // = Public Construct =
        // ====================
        public TimerEvents() {
            // Needs App.Current.Services built first, and throws if IMessenger is not registered.
            _messenger = App.Current.Services.GetRequiredService<IMessenger>();
            _timer = new Timer();
            _timer.AutoReset = true;
            _timer.Interval = TIME_INTERVAL;
            _timer.Elapsed += OnElapsed;
            // Enabling last means the handler and one-second interval are in place before the
            // first tick.
            _timer.Enabled = true;
        }


        // =================
        // = Private Slots =
        // =================
        private void OnElapsed(object sender, ElapsedEventArgs e) {
            _messenger.Send(new HideNewConnectionViewMessage());
        }
    }

    public class TimeElapsedEvent {

        public TimeElapsedEvent() { }
    }
}
