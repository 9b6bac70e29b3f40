/*
 * Code-behind for a production entry in the file explorer; pressing the left button on its drag
 * panel toggles the bound item's selection.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Elements.FileExplorer.Internal
{
    /// <summary>
    /// Interaction logic for ProductionTemplateView.xaml
    /// </summary>
    public partial class ProductionTemplateView : UserControl
    {
        public ProductionTemplateView()
        {
            InitializeComponent();
        }

        private void DragPanelView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Any DataContext other than a DirectoryItemViewModel makes this cast throw.
            DirectoryItemViewModel ctx = (DirectoryItemViewModel)DataContext;
            // Selection alternates: one press selects an unselected item, the next deselects it.
            ctx.IsSelected = !ctx.IsSelected;
        }
    }
}
