// Runs the host as a player would: a fresh process from its start, with its own saved prefs,
// fed typed commands; answers what the host printed.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

static class Play
{
    static string HostDll => Path.Combine(AppContext.BaseDirectory, "Host.dll");

    /// <summary>Runs the commands from a fresh start; prefs is the saved PlayerPrefs JSON, if any.</summary>
    public static string Run(string prefs, params string[] commands)
    {
        string prefsFile = PrefsFile();
        if (prefs != null) File.WriteAllText(prefsFile, prefs);
        return RunWith(prefsFile, commands);
    }

    /// <summary>Runs the commands from a fresh start, keeping PlayerPrefs in the given file.</summary>
    public static string RunWith(string prefsFile, params string[] commands) => Launch(prefsFile, new (string, string)[0], commands);

    /// <summary>Runs the commands from a fresh start with the given settings.</summary>
    public static string RunSet((string name, string value)[] settings, params string[] commands) => Launch(PrefsFile(), settings, commands);

    static string Launch(string prefsFile, (string name, string value)[] settings, string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", "\"" + HostDll + "\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
            StandardInputEncoding = new System.Text.UTF8Encoding(false),
        };
        start.Environment["PLAYERPREFS_FILE"] = prefsFile;
        start.Environment["RANDOM_SEED"] = "7";
        foreach (var (name, value) in settings) start.Environment[name] = value;
        using var host = Process.Start(start);
        var error = host.StandardError.ReadToEndAsync();
        host.StandardInput.Write(string.Join("\n", commands) + "\n");
        host.StandardInput.Close();
        string output = host.StandardOutput.ReadToEnd();
        Assert.True(host.WaitForExit(120000), "the host did not end");
        Assert.True(host.ExitCode == 0, "the host failed: " + error.Result);
        Assert.DoesNotContain("exception", error.Result);
        return output;
    }

    /// <summary>The last screen the commands asked for.</summary>
    public static string Last(string output) => output.Substring(output.LastIndexOf("scene ", StringComparison.Ordinal));

    /// <summary>A file for prefs kept across two runs.</summary>
    public static string PrefsFile() => Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");
}
