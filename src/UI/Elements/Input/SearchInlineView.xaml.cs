/*
 * Code-behind for an inline search box that copies its text into the bound SearchInlineViewModel's
 * SearchText on every change.
 */
using System.Windows;
using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Elements.Input
{
    public partial class SearchInlineView : UserControl
    {
        public SearchInlineView()
        {
            InitializeComponent();
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = (sender as TextBox)!;
            HandleTextChanged(textBox);
        }

        private void HandleTextChanged(TextBox textBox)
        {
            // With any other DataContext the cast yields null, and the text is not passed on.
            var viewModel = textBox.DataContext as SearchInlineViewModel;
            if (viewModel is not null)
            {
                viewModel.SearchText = textBox.Text;
            }
        }
    }
}
