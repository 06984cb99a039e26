/*
 * Message with a not-ready flag and optional error text; the tests encode it under union key 15.
 */
namespace SoundSwitch.IPC.Pipe.Messages;

public class ErrorResponse : IPipeMessage
{
    public bool NotReady { get; set; }

    public string? Error { get; set; }
}
