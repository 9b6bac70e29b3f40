using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Client
{
    /// <summary>
    /// Code-behind of the title bar; its content is defined in TitleBarView.xaml.
    /// </summary>
    public partial class TitleBarView : UserControl
    {
        #region Constructor

        /// <summary>Create the code-behind and initialize XAML.</summary>
        public TitleBarView()
        {
            // Without this call, nothing declared in the matching XAML file is loaded into the
            // control.
            InitializeComponent();
        }

        #endregion
    }
}
