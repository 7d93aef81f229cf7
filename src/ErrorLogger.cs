using System;
using System.IO;

/// <summary>
/// Appends an error to the log file in the data folder and to the error output.
/// </summary>
public static class ErrorLogger
{
    public static void Log(Exception error)
    {
        string entry = DateTime.Now.ToString("s") + " " + error.GetType().Name + ": " + error.Message;
        Console.Error.WriteLine(entry);
        try
        {
            File.AppendAllText(AppResources.LogPath, entry + Environment.NewLine + error.StackTrace + Environment.NewLine);
        }
        catch (IOException)
        {
            // The log itself cannot be written (no data folder yet); the error output has it.
        }
    }
}
