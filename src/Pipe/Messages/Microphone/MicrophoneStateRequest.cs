/*
 * Message with no fields, so only its type is carried; the tests encode it under union key 10.
 */
namespace SoundSwitch.IPC.Pipe.Messages.Microphone;

public class MicrophoneStateRequest : IPipeMessage
{
}
