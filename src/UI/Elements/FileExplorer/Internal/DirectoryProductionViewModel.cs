/*
 * Production row in the explorer list. PosterTemplateImage holds an icon path that is always set,
 * while PosterImage holds the fetched poster, an empty bitmap when there is none, or null when the
 * poster fetch returns no data.
 */
using CommunityToolkit.Mvvm.Messaging;
using System.Windows.Media.Imaging;

namespace Flow_Capture_Connect.UI.Elements.FileExplorer.Internal
{
    public class DirectoryProductionViewModel : DirectoryItemViewModel
    {
        private string _companyName;
        private string _posterTemplateImage;
        private BitmapSource _posterImage;

        public string CompanyName
        {
            get => _companyName;
            set => SetProperty(ref _companyName, value);
        }

        public string PosterTemplateImage
        {
            get => _posterTemplateImage;
            set => SetProperty(ref _posterTemplateImage, value);
        }

        public BitmapSource PosterImage
        {
            get => _posterImage;
            set => SetProperty(ref _posterImage, value);
        }

        public DirectoryProductionViewModel(IMessenger messenger) : base(messenger)
        {
        }
    }
}
