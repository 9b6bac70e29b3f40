using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Flow_Capture_Connect.Messages;

/// <summary>
/// Messenger message carrying one untyped object value; receivers register by this type.
/// </summary>
public class StreamStatusChangedMessage : ValueChangedMessage<object>
{
    public StreamStatusChangedMessage(object value) : base(value)
    {
    }
}
