/*
 * Shows the Windows shell's folder browser as a modal dialog and reports the chosen path.
 * ShowDialog fills a BROWSEINFOW with the active window as owner, a native display-name buffer and
 * flags that depend on IncludeFiles, then blocks in SHBrowseForFolderW. While the dialog runs, the
 * shell calls OnBrowseEvent, which moves the selection to InitialDirectory once the dialog is
 * ready. The returned ID list is turned into a file-system path and freed, and only a successful
 * conversion sets SelectedPath and returns OK.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Flow_Capture_Connect.UI.Elements.Dialogs;

/// <summary>
/// The shell's folder browser; unlike FolderBrowserDialog it can also pick a file when
/// IncludeFiles is set.
/// </summary>
public class FolderBrowser
{
    private const uint BIF_RETURNONLYFSDIRS = 0x0001;
    private const uint BIF_NEWDIALOGSTYLE = 0x0040;
    private const uint BIF_BROWSEINCLUDEFILES = 0x4000;
    private const uint BFFM_INITIALIZED = 1;
    private const uint BFFM_SETSELECTIONW = 0x0400 + 103;
    private const int MAX_PATH = 260;

    /// <summary>
    /// Signature the shell calls back into while the dialog is open; it has to match the native
    /// callback so the delegate can be marshalled as a function pointer.
    /// </summary>
    private delegate int BrowseCallbackProc(IntPtr hwnd, uint msg, IntPtr lParam, IntPtr lpData);

    /// <summary>
    /// Fields are laid out in native order, and the Unicode char set makes lpszTitle marshal as a
    /// wide string for the W entry point.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct BROWSEINFOW
    {
        public IntPtr hwndOwner;
        public IntPtr pidlRoot;
        /// <summary>
        /// Native buffer the shell writes the selected item's display name into; the shell expects
        /// room for MAX_PATH characters.
        /// </summary>
        public IntPtr pszDisplayName;
        public string lpszTitle;
        public uint ulFlags;
        public BrowseCallbackProc lpfn;
        public IntPtr lParam;
        public int iImage;
    }

    [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr SHBrowseForFolderW(ref BROWSEINFOW lpbi);

    [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
    private static extern bool SHGetPathFromIDListW(IntPtr pidl, StringBuilder pszPath);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr SendMessageW(IntPtr hWnd, uint msg, IntPtr wParam, string lParam);

    [DllImport("user32.dll")]
    private static extern IntPtr GetActiveWindow();

    public bool IncludeFiles { get; set; }
    public string InitialDirectory { get; set; }
    public string SelectedPath { get; set; }

    public DialogResult ShowDialog()
    {
        // 260 chars × 2 bytes = 520 bytes of task memory, owned here and released in the finally
        // block on every return path.
        IntPtr displayName = Marshal.AllocCoTaskMem(MAX_PATH * sizeof(char));

        try
        {
            // With IncludeFiles the flag that shows files takes the place of the folders-only
            // flag, so a file can be picked; otherwise only file-system folders can be accepted.
            var info = new BROWSEINFOW
            {
                hwndOwner = GetActiveWindow(),
                pszDisplayName = displayName,
                ulFlags = BIF_NEWDIALOGSTYLE | (IncludeFiles ? BIF_BROWSEINCLUDEFILES : BIF_RETURNONLYFSDIRS),
                lpfn = OnBrowseEvent
            };

            // Blocks until the dialog closes and returns a zero ID list when the user cancels.
            IntPtr pidl = SHBrowseForFolderW(ref info);
            if (pidl == IntPtr.Zero)
                return DialogResult.Cancel;

            var path = new StringBuilder(MAX_PATH);
            // Returns false when the selected item has no file-system path, such as a virtual
            // shell folder.
            bool found = SHGetPathFromIDListW(pidl, path);
            // The ID list is freed before the result is checked, so it is released whether or not
            // a path was found.
            Marshal.FreeCoTaskMem(pidl);

            if (!found)
                return DialogResult.Cancel;

            // Set only on OK; a cancelled dialog leaves any earlier SelectedPath unchanged.
            SelectedPath = path.ToString();
            return DialogResult.OK;
        }
        finally
        {
            Marshal.FreeCoTaskMem(displayName);
        }
    }

    /// <summary>
    /// Sends BFFM_SETSELECTIONW with wParam 1, which tells the shell that lParam is a path string
    /// rather than an ID list.
    /// </summary>
    private int OnBrowseEvent(IntPtr hwnd, uint msg, IntPtr lParam, IntPtr lpData)
    {
        // The dialog opens on the initial directory when one is given.
        if (msg == BFFM_INITIALIZED && !string.IsNullOrEmpty(InitialDirectory))
            SendMessageW(hwnd, BFFM_SETSELECTIONW, (IntPtr)1, InitialDirectory);

        return 0;
    }
}
