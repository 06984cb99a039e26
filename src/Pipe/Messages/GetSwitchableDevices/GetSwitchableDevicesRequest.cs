/*
 * Message with no fields, so only its type is carried; the tests encode it under union key 13.
 */
namespace SoundSwitch.IPC.Pipe.Messages.GetSwitchableDevices;

public class GetSwitchableDevicesRequest : IPipeMessage
{
}
