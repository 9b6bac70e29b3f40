/*
 * Code-behind for the number selector control; it only loads the XAML layout and adds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Elements.Input
{
    /// <summary>
    /// Interaction logic for NumberSelectorView.xaml
    /// </summary>
    public partial class NumberSelectorView : UserControl
    {
        public NumberSelectorView()
        {
            InitializeComponent();
        }
    }
}
