/*
 * Message with no fields, so only its type is carried; the tests encode it under union key 0.
 */
namespace SoundSwitch.IPC.Pipe.Messages.OpenSettings;

public class OpenSettingsRequest : IPipeMessage
{
}
