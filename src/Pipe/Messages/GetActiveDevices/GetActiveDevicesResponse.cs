/*
 * Reports the active profile and four device names as optional strings, together with a success
 * flag and error text; the tests encode it under union key 12.
 */
namespace SoundSwitch.IPC.Pipe.Messages.GetActiveDevices;

public class GetActiveDevicesResponse : IPipeMessage
{
    public string? ActiveProfile { get; set; }

    public string? PlaybackDevice { get; set; }

    public string? RecordingDevice { get; set; }

    public string? PlaybackCommunicationDevice { get; set; }

    public string? RecordingCommunicationDevice { get; set; }

    public bool Success { get; set; }

    public string? Error { get; set; }
}
