/*
 * Holds a mute state and a device name with a success flag; the tests encode it under union key 9.
 */
namespace SoundSwitch.IPC.Pipe.Messages.Microphone;

public class MicrophoneStateResponse : IPipeMessage
{
    public bool Success { get; set; }

    public bool IsMuted { get; set; }

    public string? DeviceName { get; set; }
}
