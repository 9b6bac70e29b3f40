/*
 * Code-behind for the settings page; it takes its DataContext from the application's service
 * provider.
 */
using System.Windows.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace Flow_Capture_Connect.UI.Settings
{
    public partial class SettingsView : UserControl
    {
        public SettingsView()
        {
            InitializeComponent();
            DataContext = App.Current.Services.GetRequiredService<SettingsViewModel>();
        }
    }
}
