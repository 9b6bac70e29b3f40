using CommunityToolkit.Mvvm.Messaging.Messages;

namespace Flow_Capture_Connect.Messages;

/// <summary>
/// Messenger message wrapping an untyped object value; receivers register by this type.
/// </summary>
public class StreamViewPanelCollapsedMessage : ValueChangedMessage<object>
{
    public StreamViewPanelCollapsedMessage(object value) : base(value)
    {
    }
}
