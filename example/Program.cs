// The start: the menu comes up, then each line of standard input is one of the player's actions,
// until the input ends or the game quits.
using System;
using System.Globalization;

public static class Program
{
    public static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Host.Start();
        string line;
        while (!Host.Quit && (line = Console.ReadLine()) != null)
        {
            Host.Run(line);
        }
    }
}
