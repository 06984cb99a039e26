using System;
using System.Linq;
using MessagePack;
using SoundSwitch.IPC.Pipe;
using SoundSwitch.IPC.Pipe.Messages;
using SoundSwitch.IPC.Pipe.Messages.GetProfileList;
using SoundSwitch.IPC.Pipe.Messages.Models;
using SoundSwitch.IPC.Pipe.Messages.TriggerProfile;

if (args.Length == 0)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- PROFILE [PROFILE ...]");
    return 1;
}

// Client: ask for the profile list.
var request = Send(new GetProfileListRequest());

// App: read the request and answer with one profile per name given.
if (Receive(request) is GetProfileListRequest)
{
    var answer = Send(new GetProfileListResponse { Profiles = args.Select(name => new ProfileInfo { Name = name }).ToArray() });

    // Client: read the answer.
    var list = (GetProfileListResponse)Receive(answer)!;
    Console.WriteLine("profiles: " + string.Join(", ", list.Profiles.Select(profile => profile.Name)));
}

// Client: trigger the first profile; app: read which one.
var trigger = (TriggerProfileRequest)Receive(Send(new TriggerProfileRequest { ProfileName = args[0] }))!;
Console.WriteLine("trigger profile: " + trigger.ProfileName);
return 0;

static byte[] Send(IPipeMessage message)
{
    var bytes = MessagePackSerializer.Serialize(message, PipeSerializer.Options);
    Console.WriteLine($"{message.GetType().Name}: {Convert.ToHexString(bytes)}");
    return bytes;
}

static IPipeMessage? Receive(byte[] bytes) => MessagePackSerializer.Deserialize<IPipeMessage>(bytes, PipeSerializer.Options);
