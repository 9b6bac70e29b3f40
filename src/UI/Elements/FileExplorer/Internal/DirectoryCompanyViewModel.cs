/*
 * Company row in the explorer list. Its Products setter stores the given value with " Prods"
 * appended, so assigning "3" reads back as "3 Prods", while Size keeps the preformatted usage
 * text.
 */
using CommunityToolkit.Mvvm.Messaging;

namespace Flow_Capture_Connect.UI.Elements.FileExplorer.Internal
{
    public class DirectoryCompanyViewModel : DirectoryItemViewModel
    {
        private string _products;
        private string _size;

        public string Products
        {
            get => _products;
            set => SetProperty(ref _products, $"{value} Prods");
        }

        public string Size
        {
            get => _size;
            set => SetProperty(ref _size, value);
        }
        
        public DirectoryCompanyViewModel(IMessenger messenger) : base(messenger)
        {
        }
    }
}
