/*
 * Carries a single success flag; the tests encode it under union key 6.
 */
namespace SoundSwitch.IPC.Pipe.Messages.TriggerSwitch;

public class TriggerSwitchResponse : IPipeMessage
{
    public bool Success { get; set; }
}
