/*
 * Exercises the union formatter's edge cases with hand-built MessagePack bytes: a bare nil, an
 * envelope of the wrong length, an unlisted key and a type with no key. It also decodes a payload
 * map that has an extra member and a missing one, to show how the reader treats them.
 */
using System;
using System.Buffers;
using MessagePack;
using SoundSwitch.IPC.Pipe;
using SoundSwitch.IPC.Pipe.Messages;
using SoundSwitch.IPC.Pipe.Messages.Microphone;
using Xunit;

namespace PipeMessages.Tests;

public class UnionFormatterTests
{
    /// <summary>
    /// Implements IPipeMessage but has no union key, which shows what encoding such a type yields.
    /// </summary>
    private sealed class UnlistedMessage : IPipeMessage
    {
    }

    private static IPipeMessage? Decode(params byte[] bytes) =>
        MessagePackSerializer.Deserialize<IPipeMessage>(bytes, PipeSerializer.Options);

    [Fact]
    public void EnvelopeBranches()
    {
        // A lone nil decodes to null rather than throwing.
        Assert.Null(Decode(0xc0));

        // A three-element envelope is rejected, and the serializer wraps the formatter's
        // InvalidOperationException.
        var error = Assert.Throws<MessagePackSerializationException>(() => Decode(0x93, 0x0f, 0x80, 0xc0));
        Assert.IsType<InvalidOperationException>(error.InnerException);

        // An unlisted union key decodes to null instead of failing.
        Assert.Null(Decode(0x92, 0x63, 0x81, 0xa1, 0x41, 0x92, 0x01, 0x02));

        // A type with no key is written as a single nil rather than throwing, so the other end
        // would read it as null.
        Assert.Equal(new byte[] { 0xc0 }, MessagePackSerializer.Serialize<IPipeMessage>(new UnlistedMessage(), PipeSerializer.Options));
    }

    [Fact]
    public void MessageMapSkipsUnknownMembersAndKeepsMissingOnesAtDefault()
    {
        var buffer = new ArrayBufferWriter<byte>();
        var writer = new MessagePackWriter(buffer);
        writer.WriteArrayHeader(2);
        writer.Write(9);
        writer.WriteMapHeader(3);
        writer.Write("IsMuted");
        writer.Write(true);
        // Channel is unknown to MicrophoneStateResponse and its value is an array, so the reader
        // has to skip a nested value, not just a single token.
        writer.Write("Channel");
        writer.WriteArrayHeader(2);
        writer.Write("left");
        writer.Write("right");
        writer.Write("DeviceName");
        writer.Write("Headset Mic");
        writer.Flush();

        var decoded = Assert.IsType<MicrophoneStateResponse>(Decode(buffer.WrittenSpan.ToArray()));

        Assert.True(decoded.IsMuted);
        Assert.Equal("Headset Mic", decoded.DeviceName);
        // Success was never written, so it keeps its default of false.
        Assert.False(decoded.Success);
    }
}
