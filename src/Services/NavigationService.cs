/*
 * Turns a view name into a new view instance and calls its view model's activation hooks around
 * each switch.
 */
using System.Windows;
using System.Windows.Controls;

namespace Flow_Capture_Connect.Services;

/// <summary>
/// Finds a view by its class name, shows pages in the main window's content area and dialogs as
/// modal windows over it.
/// </summary>
public class NavigationService : INavigationService
{
    private FrameworkElement _currentView;

    private static FrameworkElement CreateView(string viewName)
    {
        // The first type in the app assembly with this exact simple name is used; First throws if
        // none matches, and the type needs a parameterless constructor.
        Type viewType = typeof(App).Assembly.GetTypes().First(t => t.Name == viewName);
        return (FrameworkElement)Activator.CreateInstance(viewType);
    }

    public async Task NavigateAsync(string viewName, object parameter)
    {
        // The old view model is deactivated and awaited before the new view replaces it.
        if (_currentView?.DataContext is IActivable previous)
        {
            await previous.DesactivateAsync();
        }

        _currentView = CreateView(viewName);
        var contentArea = (ContentControl)App.Current.MainWindow.FindName("ContentArea");
        contentArea.Content = _currentView;

        // Activation comes after the view is placed in ContentArea, so it is already shown when
        // the parameter arrives.
        if (_currentView.DataContext is IActivable next)
        {
            await next.ActivateAsync(parameter);
        }
    }

    public async Task ShowDialogAsync(string viewName, object parameter)
    {
        var dialog = (Window)CreateView(viewName);
        // Activation happens before ShowDialog, because ShowDialog blocks until the dialog closes.
        if (dialog.DataContext is IActivable activable)
        {
            await activable.ActivateAsync(parameter);
        }

        dialog.Owner = App.Current.MainWindow;
        dialog.ShowDialog();
    }
}
