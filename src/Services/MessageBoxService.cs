/*
 * Shows an error box through the app dispatcher, so a caller on a worker thread waits until the
 * user closes it.
 */
using System.Windows;

namespace Flow_Capture_Connect.Services;

public class MessageBoxService : IMessageBoxService
{
    public void ShowErrorMessage(string message)
    {
        App.Current.Dispatcher.Invoke(() =>
            MessageBox.Show(message, "Error", MessageBoxButton.OK, MessageBoxImage.Error));
    }
}
