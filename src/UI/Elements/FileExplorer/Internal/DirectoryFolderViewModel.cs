/*
 * Project row in the explorer list, holding item count text, formatted size, a colour brush, and
 * its own DownloadEnabled flag taken from the listing. Every property raises a change notification
 * through SetProperty only when its value actually changes.
 */
using CommunityToolkit.Mvvm.Messaging;
using System.Windows.Media;

namespace Flow_Capture_Connect.UI.Elements.FileExplorer.Internal
{
    public class DirectoryFolderViewModel : DirectoryItemViewModel
    {
        private string _itemsCount;
        private string _size;
        private Brush _color;
        private bool _downloadEnabled;

        public string ItemsCount
        {
            get => _itemsCount;
            set => SetProperty(ref _itemsCount, value);
        }

        public string Size
        {
            get => _size;
            set => SetProperty(ref _size, value);
        }

        public Brush Color
        {
            get => _color;
            set => SetProperty(ref _color, value);
        }

        public bool DownloadEnabled
        {
            get => _downloadEnabled;
            set => SetProperty(ref _downloadEnabled, value);
        }

        public DirectoryFolderViewModel(IMessenger messenger) : base(messenger)
        {
        }
    }
}
