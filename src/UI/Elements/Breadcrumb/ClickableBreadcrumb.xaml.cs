/*
 * Code-behind for a breadcrumb strip that scrolls sideways. Mouse-wheel input on its ScrollViewer
 * is turned into horizontal movement, and once the text loads the view jumps to the right end.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Elements.Breadcrumb
{
    /// <summary>
    /// Interaction logic for ClickableBreadcrumbView.xaml
    /// </summary>
    public partial class ClickableBreadcrumbView : UserControl
    {
        public ClickableBreadcrumbView()
        {
            InitializeComponent();
        }

        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A WPF wheel notch usually has a Delta of 120, so rolling up one notch from offset
            // 300 moves to 180, toward the left.
            ScrollViewer scrollViewer = (ScrollViewer)sender;

            // Allow horizontal scrolling with the mouse wheel
            scrollViewer.ScrollToHorizontalOffset(scrollViewer.HorizontalOffset - e.Delta);
            // Marking the event handled stops the ScrollViewer's default vertical wheel scrolling
            // from running as well.
            e.Handled = true;
        }

        private void TextBlock_Loaded(object sender, RoutedEventArgs e)
        {
            // Shows the right end of the strip, so the last crumb is visible.
            scrollViewer.ScrollToRightEnd();
        }
    }
}
