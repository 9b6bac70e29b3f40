/*
 * Hosts the connection help window. It takes its view model from the application's service
 * container and registers with the shared messenger, so a CloseConnectionHelpViewMessage sent from
 * anywhere closes the window.
 */
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Microsoft.Extensions.DependencyInjection;
using System.Windows;

namespace Flow_Capture_Connect.UI.Client;

public partial class AddConnectionHelpView : Window,
                                             IRecipient<CloseConnectionHelpViewMessage>
{
    public AddConnectionHelpView()
    {
        InitializeComponent();

        DataContext = App.Current.Services.GetRequiredService<AddConnectionHelpViewModel>();
        App.Current.Services.GetRequiredService<IMessenger>().Register<CloseConnectionHelpViewMessage>(this);
    }

    public void Receive(CloseConnectionHelpViewMessage message)
    {
        Close();
    }
}
