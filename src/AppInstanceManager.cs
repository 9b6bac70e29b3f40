using System;
using System.IO.Pipes;
using System.Threading;
using System.Windows;

namespace Flow_Capture_Connect {
    /// <summary>
    /// Keeps one running copy of the app; a later launch signals the first copy over a named pipe
    /// and then exits.
    /// </summary>
    public static class AppInstanceManager {
        private static Mutex appInstanceMutex;
        public static void Make(string appName, bool uniquePerUser = true) {
            // A repeated call is ignored, so the mutex and pipe server are only set up once per
            // process.
            if (appInstanceMutex != null) {
                return;
            }

            // Construct a Mutex name and pipe name for every instance
            // of an application.
            // The mutex that marks the current application's instance
            // is based on the given application name.
            // 
            // Do not change the way the mutexName is constructed!
            string mutexName;
            string pipeName;

            // Uniq app instance per user
            if (uniquePerUser) {
                // The "Global\\" prefix puts the mutex in the machine-wide namespace, so it is
                // shared across sessions; adding the user parts keeps each user separate.
                mutexName = $"Global\\m-{appName}-{Environment.MachineName}-{Environment.UserDomainName}-{Environment.UserName}";
                pipeName = $"p-{appName}-{Environment.MachineName}-{Environment.UserDomainName}-{Environment.UserName}";
            } else {
                // General uniq app instance
                mutexName = "Global\\m-" + appName + "-" + Environment.MachineName;
                pipeName = "p-" + appName + "-" + Environment.MachineName;
            }


            Console.WriteLine("AppInstanceManager checking for existing instances");
            Console.WriteLine("mutexName: " + mutexName);
            Console.WriteLine("pipeName: " + pipeName);
            Console.WriteLine("sessionId: " + System.Diagnostics.Process.GetCurrentProcess().SessionId.ToString());

            // Create an application instance mutex.
            appInstanceMutex = new Mutex(true, mutexName, out bool owned);
            // If another process already owns the mutex, this one does nothing except signal the
            // owner and quit.
            if (!owned) {
                // There is already another instance of this application running.
                ActivateFirstInstanceWindow( pipeName);
                // Exit happens whether or not the pipe connect worked, so a second copy never
                // keeps running.
                Environment.Exit(0);
            }

            RegisterFirstInstanceWindowActivation( pipeName);
        }

        // This is just the simplest implementation I could come up with.
        // Can be improved to work bi-directionally if need be.
        private static void ActivateFirstInstanceWindow( string pipeName) {
            using NamedPipeClientStream client = new(".", pipeName, PipeDirection.In);

            try {
                // A successful connect is itself the signal; no data is sent. If the first copy
                // never answers within one second, this copy still exits.
                client.Connect(1000);
            } catch (TimeoutException) {
                // Could not connect to the server.
                Console.WriteLine("Could not connect to the running instance.");
            }
        }

        private static void RegisterFirstInstanceWindowActivation( string pipeName) {
            // The limit of one server instance fits a single listener that serves clients one
            // after another.
            NamedPipeServerStream pipeServerStream = new(pipeName, PipeDirection.Out, 1);

            Application app = Application.Current;
            Thread thread = new(() => {
                while (true) {
                    // This blocks the background thread until a second launch connects.
                    pipeServerStream.WaitForConnection();

                    // Window calls have to run on the UI thread, so they are queued on the
                    // dispatcher.
                    app.Dispatcher.BeginInvoke(() => {
                        Application.Current.MainWindow.Activate();
                        Application.Current.MainWindow.Show();
                    });

                    // Disconnecting frees the pipe so the next launch can connect.
                    pipeServerStream.Disconnect();
                }
            }) {
                // A background thread does not keep the process alive after the app shuts down.
                IsBackground = true
            };
            thread.Start();
        }
    }
}
