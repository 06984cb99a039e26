/*
 * Names the profile to trigger, which defaults to empty rather than null; the tests use union key
 * 2.
 */
namespace SoundSwitch.IPC.Pipe.Messages.TriggerProfile;

public class TriggerProfileRequest : IPipeMessage
{
    public string ProfileName { get; set; } = string.Empty;
}
