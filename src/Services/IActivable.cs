/*
 * Lets navigation pass a view model a parameter on entry and notify it on exit.
 */
namespace Flow_Capture_Connect.Services;

public interface IActivable
{
    Task ActivateAsync(object parameter);

    Task DesactivateAsync();
}
