/*
 * Carries a single mute flag; the tests encode it under union key 8.
 */
namespace SoundSwitch.IPC.Pipe.Messages.Mute;

public class MuteRequest : IPipeMessage
{
    public bool Mute { get; set; }
}
