using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Client;

public partial class StreamView : UserControl {
    #region Members declaration

    private ExpanderPanelViewModel ViewModel;

    #endregion

    #region Public functions

    /// <summary>
    /// Standard constructor for the StreamView user control.
    /// </summary>
    public StreamView() {
        // Loads the markup from StreamView.xaml; named elements exist only after this call.
        InitializeComponent();
    }

    #endregion
}
