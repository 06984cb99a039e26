/*
 * Marker interface that each message class here implements; messages are encoded and decoded as
 * this type, which makes it a union.
 */
namespace SoundSwitch.IPC.Pipe.Messages;

public interface IPipeMessage
{
}
