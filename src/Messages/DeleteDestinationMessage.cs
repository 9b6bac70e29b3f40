/*
 * Messenger message carrying one untyped object value; receivers register by this type.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Flow_Capture_Connect.Messages;

public class DeleteDestinationMessage : ValueChangedMessage<object>
{
    public DeleteDestinationMessage(object value) : base(value)
    {
    }
}
