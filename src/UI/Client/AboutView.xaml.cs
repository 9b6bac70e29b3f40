/*
 * Builds the about view and binds it to the AboutViewModel resolved from the app's services.
 */
using Microsoft.Extensions.DependencyInjection;
using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Client;

public partial class AboutView : UserControl
{
    public AboutView()
    {
        InitializeComponent();
        DataContext = App.Current.Services.GetRequiredService<AboutViewModel>();
    }
}
