using System.Diagnostics;

// The module answers within a second; parallel runs on a small machine can make it miss that.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RfidTests;

/// <summary>
/// Runs the sample program as a process with its standard input scripted, against the reader
/// stand-in (stubs/ReaderStandIn) on a pseudo-terminal of its own.
/// </summary>
public sealed class ProgramRun : IDisposable
{
    static int next;
    readonly Process standIn;
    public string Port { get; }

    public ProgramRun()
    {
        Port = $"/tmp/ttyRFID_test_{Environment.ProcessId}_{Interlocked.Increment(ref next)}";
        standIn = Start("ReaderStandIn.dll", Port);
        // The stand-in prints one line once the port is there.
        var ready = standIn.StandardOutput.ReadLineAsync();
        if (!ready.Wait(TimeSpan.FromSeconds(20)) || ready.Result == null)
            throw new InvalidOperationException("reader stand-in did not start");
        _ = standIn.StandardOutput.ReadToEndAsync();
        _ = standIn.StandardError.ReadToEndAsync();
    }

    /// <summary>Starts the program with the given arguments, types the lines, returns all it printed.</summary>
    public string Run(string args, params string[] lines) => RunProgram(args, lines, standIn: standIn);

    /// <summary>Runs the program on this stand-in's port at 115200 baud.</summary>
    public string Menu(params string[] lines) => RunProgram(Port + " 115200", lines, standIn: standIn);

    public static string RunProgram(string args, string[] lines, int timeoutSeconds = 90, Process standIn = null)
    {
        using var p = Start("CS_RFIDSampleCore.dll", args);
        var output = p.StandardOutput.ReadToEndAsync();
        var error = p.StandardError.ReadToEndAsync();
        foreach (var line in lines)
        {
            // "sleep:N" waits N milliseconds before the next line is typed.
            if (line.StartsWith("sleep:")) Thread.Sleep(int.Parse(line[6..]));
            // "standin:X" types X on the stand-in's console, e.g. "standin:gpi 1 1".
            else if (line.StartsWith("standin:")) standIn.StandardInput.WriteLine(line[8..]);
            else p.StandardInput.WriteLine(line);
        }
        p.StandardInput.Close();
        if (!p.WaitForExit(timeoutSeconds * 1000))
        {
            p.Kill(true);
            throw new TimeoutException("program did not end:\n" + output.Result);
        }
        return output.Result + error.Result;
    }

    static Process Start(string dll, string args)
    {
        var info = new ProcessStartInfo("dotnet", $"{Path.Combine(AppContext.BaseDirectory, dll)} {args}")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        return Process.Start(info);
    }

    public void Dispose()
    {
        if (!standIn.HasExited) standIn.Kill(true);
        standIn.WaitForExit();
        File.Delete(Port);
    }
}
