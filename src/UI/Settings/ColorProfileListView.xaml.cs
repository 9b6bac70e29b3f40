using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Settings
{
    public partial class ColorProfileListView : UserControl
    {
        /// <summary>
        /// Builds the control from its XAML.
        /// </summary>
        public ColorProfileListView()
        {
            InitializeComponent();
        }
    }
}
