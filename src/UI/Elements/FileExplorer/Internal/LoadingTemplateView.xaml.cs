/*
 * Code-behind for the loading placeholder shown in the file explorer; its constructor only loads
 * the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Elements.FileExplorer.Internal
{
    /// <summary>
    /// Interaction logic for LoadingTemplateView.xaml
    /// </summary>
    public partial class LoadingTemplateView : UserControl
    {
        public LoadingTemplateView()
        {
            InitializeComponent();
        }
    }
}
