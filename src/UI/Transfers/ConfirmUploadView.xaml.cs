/*
 * Two WPF controls: one only loads its XAML, and the transfers module gets its view model from the
 * app's services, binds it as DataContext, and passes ShowTransfers calls to it.
 */
using System.Windows;
using System.Windows.Controls;
using Flow_Capture_Connect.UI;

namespace Flow_Capture_Connect.UI.Transfers
{
    public partial class ConfirmUploadView : UserControl
    {
        public ConfirmUploadView()
        {
            InitializeComponent();
        }
    }

    public partial class TransfersModuleView : UserControl
    {
        private readonly TransfersModuleViewModel _viewModel;

        public TransfersModuleView()
        {
            InitializeComponent();
            // The as cast leaves _viewModel null if the container returns nothing of that type, so
            // bindings and ShowTransfers rely on that registration.
            _viewModel = App.Current.Services.GetService(typeof(TransfersModuleViewModel)) as TransfersModuleViewModel;
            DataContext = _viewModel;
        }

        public void ShowTransfers()
        {
            _viewModel.ShowTransfersView();
        }
    }
}
