/*
 * Messenger message wrapping an untyped object value; receivers register by this type.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Flow_Capture_Connect.Messages;

public class DirectoryItemDoubleClickMessage : ValueChangedMessage<object>
{
    public DirectoryItemDoubleClickMessage(object value) : base(value)
    {
    }
}
