/*
 * Builds the sign-in view and binds it to the LoginViewModel resolved from the app's services.
 */
using Microsoft.Extensions.DependencyInjection;
using System.Windows.Controls;

namespace Flow_Capture_Connect.UI.Client;

public partial class LoginView : UserControl
{
    public LoginView()
    {
        InitializeComponent();
        DataContext = App.Current.Services.GetRequiredService<LoginViewModel>();
    }
}
