/*
 * Carries a single success flag; the tests encode it under union key 1.
 */
namespace SoundSwitch.IPC.Pipe.Messages.OpenSettings;

public class OpenSettingsResponse : IPipeMessage
{
    public bool Success { get; set; }
}
