/*
 * Carries the profiles as an array that starts empty rather than null; the tests encode it under
 * union key 7.
 */
using SoundSwitch.IPC.Pipe.Messages.Models;

namespace SoundSwitch.IPC.Pipe.Messages.GetProfileList;

public class GetProfileListResponse : IPipeMessage
{
    public ProfileInfo[] Profiles { get; set; } = [];
}
