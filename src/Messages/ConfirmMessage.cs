/*
 * Messenger message wrapping one untyped object value for its receivers.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Flow_Capture_Connect.Messages;

public class ConfirmMessage : ValueChangedMessage<object>
{
    public ConfirmMessage(object value) : base(value)
    {
    }
}
