/*
 * Loads the new-connection view's XAML; its DataContext is not set here.
 */
using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Client;

public partial class AddNewConnectionView : UserControl
{
    public AddNewConnectionView()
    {
        InitializeComponent();
    }
}
