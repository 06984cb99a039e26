/*
 * Message with no fields, which the example answers with the profile list; the tests use union key
 * 4.
 */
namespace SoundSwitch.IPC.Pipe.Messages.GetProfileList;

public class GetProfileListRequest : IPipeMessage
{
}
