/*
 * Tests the launcher end to end: Script writes the given XML to a temporary file, and Run starts
 * the built SCSI.dll under dotnet with that path and extra arguments. Each test compares the
 * trimmed output, which names the chosen mode and echoes each argument in brackets.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

public class LauncherTests
{
    // Runs the built launcher as its users do and returns what it printed.
    static string Run(params string[] args)
    {
        var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
        info.ArgumentList.Add(Path.Combine(System.AppContext.BaseDirectory, "SCSI.dll"));
        foreach (var a in args) info.ArgumentList.Add(a);
        using var p = Process.Start(info);
        // ReadToEnd waits until the launcher closes its output, so the text is complete.
        return p.StandardOutput.ReadToEnd().Trim();
    }

    static string Script(string root)
    {
        var path = Path.GetTempFileName();
        File.WriteAllText(path, root);
        return path;
    }

    [Fact]
    public void NoArgumentsGivesTheHint() =>
        Assert.Equal("No arguments were set. Try /help", Run());

    [Fact]
    public void RunsInTheConsoleWithArgumentsPassedOn()
    {
        var s = Script("<script/>");
        // "a b" arrives as one argument because ArgumentList quotes it.
        Assert.Equal($"SCSIConsole [{s}] [a b] [c]", Run(s, "a b", "c"));
    }

    [Fact]
    public void RunsHiddenByScriptOrLastSwitch()
    {
        var s = Script("<script hidden=\"True\"/>");
        Assert.Equal($"SCSIHidden [{s}]", Run(s));
        // Switch names match in any case and the last one wins.
        Assert.Equal($"SCSIConsole [{s}]", Run(s, "/hidden:true", "/HIDDEN:false"));
        Assert.Equal($"SCSIConsole [{s}]", Run(s, "/hidden"));
        // With no script file to read, the switch alone chooses hidden mode.
        Assert.Equal("SCSIHidden [/nonexistent]", Run("/nonexistent", "/hidden:true"));
    }
}
