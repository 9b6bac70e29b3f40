/*
 * Code-behind for the primary dropdown control; construction only loads its XAML-defined layout
 * through InitializeComponent, with no further logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Elements.Dropdown
{
    /// <summary>
    /// Interaction logic for PrimaryDropdownView.xaml
    /// </summary>
    public partial class PrimaryDropdownView : UserControl
    {
        public PrimaryDropdownView()
        {
            InitializeComponent();
        }
    }
}
