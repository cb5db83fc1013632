// Starts the game at the title and feeds it the clicks typed, one a line.
using System;

Host host = new Host();
host.Load("Title Scene");
Console.Write(host.Describe());
string line;
while ((line = Console.ReadLine()) != null)
{
    if (host.Click(line))
    {
        Console.Write(host.Describe());
    }
    else
    {
        Console.WriteLine("Unknown handler: " + line);
    }
}
