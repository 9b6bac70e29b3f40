/*
 * Placeholder row shown while a listing loads; it is built without a messenger.
 */
using CommunityToolkit.Mvvm.Messaging;

namespace Flow_Capture_Connect.UI.Elements.FileExplorer.Internal
{
    public class DirectoryLoadingViewModel : DirectoryItemViewModel
    {
        public DirectoryLoadingViewModel() : base(null)
        {
        }
    }
}
