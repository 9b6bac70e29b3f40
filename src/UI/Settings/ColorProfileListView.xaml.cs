using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Settings
{
    public partial class ColorProfileListView : UserControl
    {
        /// <summary>
        /// Builds the control from its XAML, which holds only an empty grid.
        /// </summary>
        public ColorProfileListView()
        {
            InitializeComponent();
        }
    }
}
