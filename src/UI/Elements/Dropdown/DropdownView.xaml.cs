/*
 * Code-behind for a dropdown user control; the constructor only loads its XAML layout, and nothing
 * else is added.
 */
using System.Windows;
using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Elements.Dropdown
{
    /// <summary>
    /// Interaction logic for DropdownView.xaml
    /// </summary>
    public partial class DropdownView : UserControl
    {
        public DropdownView()
        {
            InitializeComponent();
        }
    }
}
