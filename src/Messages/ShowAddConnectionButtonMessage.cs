/*
 * Carries no data; receivers act on the message type alone.
 */
namespace Flow_Capture_Connect.Messages;

public class ShowAddConnectionButtonMessage
{
}
