/*
 * Messenger message whose value is a string; receivers register by this type.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Flow_Capture_Connect.Messages;

public class ConnectionCodeChangedMessage : ValueChangedMessage<string>
{
    public ConnectionCodeChangedMessage(string value) : base(value)
    {
    }
}
