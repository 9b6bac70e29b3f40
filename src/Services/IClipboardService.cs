/*
 * Clipboard text copying, registered as a singleton in the app container.
 */
namespace Flow_Capture_Connect.Services;

public interface IClipboardService
{
    void CopyText(string text);
}
