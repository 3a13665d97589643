// STAND-IN for the wireless scoring system's control program (Bridgemate Control Software, TabScore, the
// Bridgemate simulator), which with its hand-held devices cannot be had here. BridgeScorer starts it with the
// interface file; it stays running with that file until it is closed. The devices' results are rows put into
// the file's ReceivedData table by hand (see README.md).
using System;
using System.Threading;

if (args.Length == 0)
{
    Console.WriteLine("Usage: ControlProgram <interface file>");
    return 1;
}
Console.WriteLine($"Control program stand-in running with interface file {args[0]} until closed");
Thread.Sleep(Timeout.Infinite);
return 0;
