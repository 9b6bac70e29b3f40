/*
 * Holds the connection code shown in the help window and the command that closes it. The code
 * arrives first as the activation parameter, and each ConnectionCodeChangedMessage from the shared
 * messenger then replaces it. Closing works by sending CloseConnectionHelpViewMessage, which the
 * window itself receives.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Services;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Client;

public class AddConnectionHelpViewModel : ObservableObject,
                                          IRecipient<ConnectionCodeChangedMessage>,
                                          IActivable
{
    private IMessenger _messenger;
    private string _connectionCode;

    public string ConnectionCode
    {
        get { return _connectionCode; }
        set { SetProperty(ref _connectionCode, value); }
    }

    public ICommand CloseCommand { get; }

    public AddConnectionHelpViewModel(IMessenger messenger)
    {
        _messenger = messenger;
        _messenger.Register<ConnectionCodeChangedMessage>(this);

        CloseCommand = new RelayCommand(CloseView);
    }

    private void CloseView()
    {
        _messenger.Send(new CloseConnectionHelpViewMessage());
    }

    public void Receive(ConnectionCodeChangedMessage message)
    {
        ConnectionCode = message.Value;
    }

    public Task ActivateAsync(object parameter)
    {
        // A null parameter gives a null code; any other object is shown through its ToString text.
        ConnectionCode = parameter?.ToString();
        return Task.CompletedTask;
    }

    public Task DesactivateAsync()
    {
        return Task.CompletedTask;
    }
}
