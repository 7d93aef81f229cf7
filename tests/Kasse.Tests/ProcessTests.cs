/*
 * Starts Kasse.exe under mono in an empty data folder, presses Escape in its Anmeldung window
 * through xdotool, and expects the process to end with code 0 within a minute and to have made its
 * database file.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

/// <summary>
/// Kasse.exe run as a program of its own, driven through the X display.
/// </summary>
public class ProcessTests : TestSupport
{
    public ProcessTests() : base(database: false)
    {
    }

    [Fact]
    public void LeavingTheLoginEndsTheProgram()
    {
        ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Kasse.exe"));
        start.UseShellExecute = false;
        // The child process needs the test's folder, since the program finds its data through
        // XDG_CONFIG_HOME.
        start.EnvironmentVariables["XDG_CONFIG_HOME"] = Folder;
        using (Process kasse = Process.Start(start))
        using (Process escape = Process.Start("xdotool", "search --sync --onlyvisible --name ^Anmeldung$ windowfocus --sync %1 key Escape"))
        {
            bool ended = kasse.WaitForExit(60000);
            if (!ended)
            {
                kasse.Kill();
                escape.Kill();
            }
            Assert.True(ended, "the program still runs");
            Assert.Equal(0, kasse.ExitCode);
            Assert.True(File.Exists(AppResources.DatabasePath));
        }
    }
}
