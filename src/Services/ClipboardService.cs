/*
 * Copies text to the WPF clipboard, sending null as empty text.
 */
using System.Windows;

namespace Flow_Capture_Connect.Services;

public class ClipboardService : IClipboardService
{
    public void CopyText(string text)
    {
        Clipboard.SetText(text ?? string.Empty);
    }
}
