/*
 * Runs each File_Handler operation once on a folder and a file name from the command line and
 * prints the result. It empties the folder, creates the file there and in a "sub" folder,
 * searches, clears and searches again, then runs the three selection prompts.
 */
using System;
using System.IO;
using File_Functions;

static class Program
{
    // Usage: Example.exe FOLDER FILE_NAME
    [STAThread]
    static void Main(string[] args)
    {
        string folder = args[0], name = args[1];
        Console.WriteLine("try_get_a_empty_directory: " + File_Handler.try_get_a_empty_directory(folder));
        Console.WriteLine("try_create_a_file: " + File_Handler.try_create_a_file(Path.Combine(folder, name)));
        Console.WriteLine("try_create_a_file in sub: " + File_Handler.try_create_a_file(Path.Combine(folder, "sub", name)));
        Console.WriteLine("FindFile: " + File_Handler.FindFile(folder, name));
        Console.WriteLine("try_clear_a_directory: " + File_Handler.try_clear_a_directory(folder));
        Console.WriteLine("FindFile: " + File_Handler.FindFile(folder, name));
        Console.WriteLine("try_select_a_file: " + File_Handler.try_select_a_file(out string file) + " " + file);
        Console.WriteLine("try_select_a_directory: " + File_Handler.try_select_a_directory(out string directory) + " " + directory);
        Console.WriteLine("try_select_directories: " + File_Handler.try_select_directories(out var directories));
        // A cancelled multi-folder selection can leave directories null, so the empty array stops
        // the loop from throwing.
        foreach (string chosen in directories ?? new string[0]) Console.WriteLine(chosen);
    }
}
