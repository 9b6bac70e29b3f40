/*
 * Backs a custom title bar whose two commands close or minimize the application's main window; the
 * service provider is kept for derived classes.
 */
using System;
using System.Windows;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Flow_Capture_Connect.UI.Client
{
    public class TitleBarViewModel : ObservableRecipient
    {
        protected IServiceProvider ServiceProvider
        {
            get;
        }

        public TitleBarViewModel(IServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
            CloseCommand = new RelayCommand(Close);
            MinimizeCommand = new RelayCommand(Minimize);
        }

        public ICommand CloseCommand { get; }
        public ICommand MinimizeCommand { get; }

        /// <summary>
        /// Virtual so a derived title bar can replace closing the main window; Minimize cannot be
        /// overridden.
        /// </summary>
        protected virtual void Close()
        {
            App.Current.MainWindow.Close();
        }
        
        private void Minimize()
        {
            App.Current.MainWindow.WindowState = WindowState.Minimized;
        }
    }
}
