/*
 * Code-behind for a numeric text box backed by a NumberInputViewModel. Each edit is pushed into
 * the view model, filtered, and written back. Losing focus filters the value again and commits it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Elements.Input
{
    /// <summary>
    /// Interaction logic for NumberInputView.xaml
    /// </summary>
    public partial class NumberInputView : UserControl
    {
        public NumberInputView()
        {
            InitializeComponent();
        }

        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = (sender as TextBox)!;
            var viewModel = textBox.DataContext as NumberInputViewModel;
            if (viewModel is not null)
            {
                viewModel.Value = textBox.Text;
                viewModel.FilterWhileEditing();

                // The filtered text replaces what was typed, and the caret is moved to the end so
                // typing continues after the last character.
                textBox.Text = viewModel.Value;
                textBox.Select(textBox.Text.Length, 0);
            }
        }

        private void textBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var textBox = (sender as TextBox)!;
            var viewModel = textBox.DataContext as NumberInputViewModel;
            if (viewModel is not null)
            {
                // Commits only on focus loss, so partial input while typing is never committed.
                viewModel.FilterAndCommit();
                textBox.Text = viewModel.Value;
            }
        }

        /// <summary>
        /// Selecting everything on focus lets the next keystroke replace the whole value.
        /// </summary>
        private void textBox_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as TextBox)!.SelectAll();
        }
    }
}
