/*
 * Messenger message wrapping an untyped object value; receivers register by this type.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Flow_Capture_Connect.Messages;

public class DeleteDestinationSourceMessage : ValueChangedMessage<object>
{
    public DeleteDestinationSourceMessage(object value) : base(value)
    {
    }
}
