/*
 * Messenger message wrapping an untyped object value; receivers register by this type.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Flow_Capture_Connect.Messages;

public class TransferItemClickMessage : ValueChangedMessage<object>
{
    public TransferItemClickMessage(object value) : base(value)
    {
    }
}
