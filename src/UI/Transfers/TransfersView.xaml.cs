/*
 * Code-behind for a WPF control that only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Transfers
{
    public partial class TransfersView : UserControl
    {
        public TransfersView()
        {
            InitializeComponent();
        }
    }
}
