/*
 * Loads the destination list view's XAML; its DataContext is not set here.
 */
using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Client;

public partial class DestinationListView : UserControl
{
    public DestinationListView()
    {
        InitializeComponent();
    }
}
