/*
 * Holds playback and recording device name lists, either of which may be null, plus a success flag
 * and error text; the tests use union key 14.
 */
namespace SoundSwitch.IPC.Pipe.Messages.GetSwitchableDevices;

public class GetSwitchableDevicesResponse : IPipeMessage
{
    public string[]? PlaybackDevices { get; set; }

    public string[]? RecordingDevices { get; set; }

    public bool Success { get; set; }

    public string? Error { get; set; }
}
