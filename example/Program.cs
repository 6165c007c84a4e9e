using System;
using EngineHost;

// The start: loads scene 0 and reads commands from standard input until it ends or the game quits.
Host.Reset();
Scenes.Register();
Host.Load(0);
string line;
while (!Host.Quitted && (line = Console.ReadLine()) != null)
{
    Console.WriteLine("> " + line);
    Commands.Run(line);
}
if (Host.Quitted) Console.WriteLine("the game quit");
Host.Shutdown();
