/*
 * Holds the options used for every encode and decode shown here; the generated resolver is
 * consulted first, and the standard resolver is used only when it has no formatter.
 */
using MessagePack;
using MessagePack.Resolvers;

namespace SoundSwitch.IPC.Pipe;

public static class PipeSerializer
{
    public static readonly MessagePackSerializerOptions Options = MessagePackSerializerOptions.Standard.WithResolver(
        CompositeResolver.Create(GeneratedMessagePackResolver.Instance, StandardResolver.Instance));
}
