/*
 * Carries an AudioType that chooses playback or recording; the tests encode it under union key 3.
 */
using SoundSwitch.IPC.Pipe.Messages.Models;

namespace SoundSwitch.IPC.Pipe.Messages.TriggerSwitch;

public class TriggerSwitchRequest : IPipeMessage
{
    public AudioType Type { get; set; }
}
