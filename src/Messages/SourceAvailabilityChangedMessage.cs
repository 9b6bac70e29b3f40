/*
 * Messenger message wrapping one untyped object value, handed to every receiver registered for
 * this type.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Flow_Capture_Connect.Messages;

public class SourceAvailabilityChangedMessage : ValueChangedMessage<object>
{
    public SourceAvailabilityChangedMessage(object value) : base(value)
    {
    }
}
