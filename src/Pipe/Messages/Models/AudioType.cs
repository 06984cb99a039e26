/*
 * Selects playback or recording, and the explicit integer values 0 and 1 are what get stored.
 */
namespace SoundSwitch.IPC.Pipe.Messages.Models;

public enum AudioType
{
    Playback = 0,
    Recording = 1,
}
