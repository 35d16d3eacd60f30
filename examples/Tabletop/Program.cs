using System;

/// <summary>
/// The example's start: builds and starts the table scene with the stand-in game server's replies
/// from the file named as its argument, shows the screen, then does the player's actions read
/// from standard input, one a line.
/// </summary>
public class Program
{
    static void Main(string[] args)
    {
        TableScene scene = new TableScene(args[0]);
        Console.Write(scene.Show());

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0)
            {
                continue;
            }
            try
            {
                scene.Do(line);
            }
            catch (Exception e)
            {
                // Logged as the engine logs an exception, and the next action is read.
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }
    }
}
