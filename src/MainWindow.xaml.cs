using System.Windows;

namespace Flow_Capture_Connect
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
