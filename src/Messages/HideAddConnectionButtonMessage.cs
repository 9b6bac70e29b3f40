/*
 * Messenger message carrying one untyped object value; receivers register by this type.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Flow_Capture_Connect.Messages;

public class HideAddConnectionButtonMessage : ValueChangedMessage<object>
{
    public HideAddConnectionButtonMessage(object value) : base(value)
    {
    }
}
