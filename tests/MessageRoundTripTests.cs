/*
 * Checks that each message type survives an encode and decode through the IPipeMessage union with
 * PipeSerializer.Options, and that it lands under a fixed union key. Each fact builds messages
 * with non-default values and passes them to AssertRoundTrip together with the expected key. That
 * helper checks the envelope header, the key byte, the decoded type and every field. The keys form
 * a table from 0 to 15 that the reading side relies on, so renumbering a type breaks these tests
 * as well as the other end.
 */
using MessagePack;
using SoundSwitch.IPC.Pipe;
using SoundSwitch.IPC.Pipe.Messages;
using SoundSwitch.IPC.Pipe.Messages.GetActiveDevices;
using SoundSwitch.IPC.Pipe.Messages.GetProfileList;
using SoundSwitch.IPC.Pipe.Messages.GetSwitchableDevices;
using SoundSwitch.IPC.Pipe.Messages.Microphone;
using SoundSwitch.IPC.Pipe.Messages.Models;
using SoundSwitch.IPC.Pipe.Messages.Mute;
using SoundSwitch.IPC.Pipe.Messages.OpenSettings;
using SoundSwitch.IPC.Pipe.Messages.TriggerProfile;
using SoundSwitch.IPC.Pipe.Messages.TriggerSwitch;
using Xunit;

namespace PipeMessages.Tests;

public class MessageRoundTripTests
{
    // Encodes through the union as a caller does, checks the union key the other end reads, decodes and compares every field.
    private static void AssertRoundTrip<T>(T message, int unionKey)
        where T : IPipeMessage
    {
        // Serializing as IPipeMessage rather than as T is what makes the union formatter write the
        // envelope; serializing as T would skip it.
        var bytes = MessagePackSerializer.Serialize<IPipeMessage>(message, PipeSerializer.Options);
        // 0x92 is the MessagePack header for a two-element array, which holds the key and then the
        // payload.
        Assert.Equal(0x92, bytes[0]);
        // The key fits in this single byte only as a positive fixint from 0 to 127; a key of 128
        // or more would take several bytes and fail this check.
        Assert.Equal(unionKey, bytes[1]);

        var decoded = MessagePackSerializer.Deserialize<IPipeMessage>(bytes, PipeSerializer.Options);

        // IsType requires the exact type, so a decode into a different union member fails here.
        Assert.IsType<T>(decoded);
        // Strict equivalence compares every public property and descends into arrays, so a field
        // dropped on either side fails the test.
        Assert.Equivalent(message, decoded, strict: true);
    }

    [Fact]
    public void OpenSettings()
    {
        AssertRoundTrip(new OpenSettingsRequest(), 0);
        AssertRoundTrip(new OpenSettingsResponse { Success = true }, 1);
    }

    [Fact]
    public void TriggerProfile()
    {
        AssertRoundTrip(new TriggerProfileRequest { ProfileName = "Gaming" }, 2);
        // Both fields are set, even though they look contradictory, to show each travels on its
        // own. Key 5 rather than 3 shows that keys are assigned per type, not per request and
        // reply pair.
        AssertRoundTrip(new TriggerProfileResponse { Success = true, Error = "no such profile" }, 5);
    }

    [Fact]
    public void TriggerSwitch()
    {
        // Recording is used because Playback is 0, the default, and would still match if the field
        // were lost.
        AssertRoundTrip(new TriggerSwitchRequest { Type = AudioType.Recording }, 3);
        AssertRoundTrip(new TriggerSwitchResponse { Success = true }, 6);
    }

    [Fact]
    public void ProfileList()
    {
        AssertRoundTrip(new GetProfileListRequest(), 4);
        AssertRoundTrip(
            new GetProfileListResponse
            {
                Profiles =
                [
                    new ProfileInfo
                    {
                        // Every optional field gets distinct text so that a dropped or swapped
                        // field cannot match, and the two entries also check that array order is
                        // kept.
                        Name = "Gaming",
                        PlaybackDevice = "Headset",
                        RecordingDevice = "Headset Mic",
                        PlaybackCommunicationDevice = "Speakers",
                        RecordingCommunicationDevice = "Webcam Mic",
                    },
                    new ProfileInfo
                    {
                        Name = "Music",
                        PlaybackDevice = "Monitors",
                        RecordingDevice = "Studio Mic",
                        PlaybackCommunicationDevice = "Earbuds",
                        RecordingCommunicationDevice = "Earbuds Mic",
                    },
                ],
            },
            7);
    }

    [Fact]
    public void Mute()
    {
        // True is used because false is the default and would match even if the flag were lost.
        AssertRoundTrip(new MuteRequest { Mute = true }, 8);
    }

    [Fact]
    public void MicrophoneState()
    {
        // The request takes key 10 and the reply takes 9, so keys do not follow request-then-reply
        // order.
        AssertRoundTrip(new MicrophoneStateRequest(), 10);
        AssertRoundTrip(new MicrophoneStateResponse { Success = true, IsMuted = false, DeviceName = "Headset Mic" }, 9);
        // This case flips both flags from the previous one, so each value of each bool is shown to
        // survive.
        AssertRoundTrip(new MicrophoneStateResponse { Success = false, IsMuted = true, DeviceName = "Webcam Mic" }, 9);
    }

    [Fact]
    public void ActiveDevices()
    {
        AssertRoundTrip(new GetActiveDevicesRequest(), 11);
        AssertRoundTrip(
            new GetActiveDevicesResponse
            {
                ActiveProfile = "Gaming",
                PlaybackDevice = "Headset",
                RecordingDevice = "Headset Mic",
                PlaybackCommunicationDevice = "Speakers",
                RecordingCommunicationDevice = "Webcam Mic",
                Success = true,
                Error = "partial",
            },
            12);
    }

    [Fact]
    public void SwitchableDevices()
    {
        AssertRoundTrip(new GetSwitchableDevicesRequest(), 13);
        AssertRoundTrip(
            new GetSwitchableDevicesResponse
            {
                PlaybackDevices = ["Headset", "Speakers"],
                RecordingDevices = ["Headset Mic"],
                Success = true,
                Error = "partial",
            },
            14);
    }

    [Fact]
    public void ErrorReply()
    {
        // Key 15 is the highest in the table, and the malformed-envelope test in
        // UnionFormatterTests uses the same key.
        AssertRoundTrip(new ErrorResponse { NotReady = true, Error = "starting up" }, 15);
    }
}
