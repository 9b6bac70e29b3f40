/*
 * On each text change, copies a TextBox's text into the NewProfileId of the ColorProfileViewModel
 * set as that box's DataContext.
 */
using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Settings
{
    public partial class ColorProfileView : UserControl
    {
        public ColorProfileView()
        {
            InitializeComponent();
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Senders that are not a TextBox are ignored.
            if (sender is TextBox textBox)
            {
                HandleTextChanged(textBox);
            }
        }

        private void HandleTextChanged(TextBox textBox)
        {
            // With a null or other DataContext the text is dropped.
            if (textBox.DataContext is ColorProfileViewModel colorProfileViewModel)
            {
                colorProfileViewModel.NewProfileId = textBox.Text;
            }
        }
    }
}
