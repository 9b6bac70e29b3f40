/*
 * Asset row in the explorer list. Thumbnail starts null and is filled in after the row is already
 * shown, and Duration holds preformatted text. Each setter raises a change notification only when
 * the new value differs from the stored one.
 */
using CommunityToolkit.Mvvm.Messaging;
using System.Windows.Media.Imaging;

namespace Flow_Capture_Connect.UI.Elements.FileExplorer.Internal
{
    public class DirectoryFileViewModel : DirectoryItemViewModel
    {
        private BitmapSource _thumbnail;
        private string _duration;
        private bool _isHdr;
        private bool _isDolbyVision;
        
        public BitmapSource Thumbnail
        {
            get => _thumbnail;
            set => SetProperty(ref _thumbnail, value);
        }

        public string Duration
        {
            get => _duration;
            set => SetProperty(ref _duration, value);
        }

        public bool IsHdr
        {
            get => _isHdr;
            set => SetProperty(ref _isHdr, value);
        }

        public bool IsDolbyVision
        {
            get => _isDolbyVision;
            set => SetProperty(ref _isDolbyVision, value);
        }

        public DirectoryFileViewModel(IMessenger messenger) : base(messenger)
        {
        }
    }
}
