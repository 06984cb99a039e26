/*
 * Message with no fields, so only its type is carried; the tests encode it under union key 11.
 */
namespace SoundSwitch.IPC.Pipe.Messages.GetActiveDevices;

public class GetActiveDevicesRequest : IPipeMessage
{
}
