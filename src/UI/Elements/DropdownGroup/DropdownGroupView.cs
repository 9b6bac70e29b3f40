/*
 * Code-behind for a dropdown group control; its constructor only builds the XAML layout, with no
 * other logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Elements.DropdownGroup
{
    /// <summary>
    /// Interaction logic for DropdownGroupView.xaml
    /// </summary>
    public partial class DropdownGroupView : UserControl
    {
        public DropdownGroupView()
        {
            InitializeComponent();
        }
    }
}
