namespace Flow_Capture_Connect.Models;

/// <summary>
/// The engine's stream status codes.
/// </summary>
public enum StreamingStatus
{
    NotStreaming = 0,
    Connecting = 1,
    Streaming = 2
}
