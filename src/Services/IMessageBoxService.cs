/*
 * Shows error text to the user; MessageBoxService implements it.
 */
namespace Flow_Capture_Connect.Services;

public interface IMessageBoxService
{
    void ShowErrorMessage(string message);
}
