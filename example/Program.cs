// Plays the phone: starts MainActivity, reads one command a line from standard input
// (tap ID, type TEXT, ok, back) and prints the screen after the start and after each command.
using System;
using SnookerScoreBoard.Example;

Phone phone = new Phone();
Console.Write(phone.Screen());
string line;
while ((line = Console.ReadLine()) != null)
{
    try
    {
        phone.Run(line);
    }
    catch (Exception e)
    {
        Console.Error.WriteLine("error: " + e.Message);
    }
    Console.Write(phone.Screen());
}
