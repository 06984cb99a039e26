/*
 * Carries a success flag with optional error text; the tests encode it under union key 5.
 */
namespace SoundSwitch.IPC.Pipe.Messages.TriggerProfile;

public class TriggerProfileResponse : IPipeMessage
{
    public bool Success { get; set; }

    public string? Error { get; set; }
}
