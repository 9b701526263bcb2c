// Reads events as lines from standard input until it ends, and prints the scene after each.
using System;

Console.Write(Host.Start());
for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
{
	Console.Write(Host.Step(line));
}
