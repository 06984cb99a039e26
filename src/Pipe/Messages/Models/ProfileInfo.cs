/*
 * Entry nested inside the profile-list response rather than sent on its own; its name defaults to
 * empty, not null, and its four device names are optional.
 */
namespace SoundSwitch.IPC.Pipe.Messages.Models;

public class ProfileInfo
{
    public string Name { get; set; } = string.Empty;

    public string? PlaybackDevice { get; set; }

    public string? RecordingDevice { get; set; }

    public string? PlaybackCommunicationDevice { get; set; }

    public string? RecordingCommunicationDevice { get; set; }
}
