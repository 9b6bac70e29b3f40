/*
 * Main window whose DataContext is the container's singleton MainWindowViewModel, shared with
 * anything else resolving it.
 */
using System.Windows;
using Flow_Capture_Connect.UI.Client;
using Microsoft.Extensions.DependencyInjection;

namespace Flow_Capture_Connect
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DataContext = App.Current.Services.GetRequiredService<MainWindowViewModel>();
        }
    }
}
