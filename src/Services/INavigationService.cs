/*
 * Opens views by class name, either as the main page or as a modal dialog.
 */
namespace Flow_Capture_Connect.Services;

public interface INavigationService
{
    Task NavigateAsync(string viewName, object parameter);

    Task ShowDialogAsync(string viewName, object parameter);
}
