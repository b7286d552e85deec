// The start: does the engine's part for the game's scripts. It builds the scene that the first
// argument names ("menu" when none), runs frames, and dispatches the commands typed on standard
// input, one a line (see Commands).
using System;

public static class Program
{
    public static int Main(string[] args)
    {
        Scenes.Start(args.Length > 0 ? args[0] : "menu");
        string line;
        while ((line = Console.ReadLine()) != null)
            if (!Commands.Run(line, Console.Out)) break;
        return 0;
    }
}
