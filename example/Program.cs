/*
 * Reads one line at a time from standard input, splits it into words and hands them to
 * Host.Command until input ends or quit is typed, after booting Host. A failing command prints its
 * message and the loop goes on.
 */
using System;

/// <summary>
/// Plays the engine's part: reads one command a line and drives the screens that Host builds.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Host.Boot();
        Console.WriteLine("Commands: load NAME | mode normal|free|third | tap NAME[#N] | call NAME METHOD | wait SECONDS | show | quit");
        Console.WriteLine("Screens: " + string.Join(", ", Host.Screens));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Echoing only redirected input keeps a piped script's commands beside their output.
            if (Console.IsInputRedirected) Console.WriteLine("> " + line);
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "quit") break;
            try
            {
                Host.Command(words);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message);
            }
        }
    }
}
