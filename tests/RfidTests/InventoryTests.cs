using System.Text.RegularExpressions;
using Xunit;

namespace RfidTests;

public class InventoryTests
{
    static readonly string[] AllTags =
    {
        "30341F4C8000000000000001", "30341F4C8000000000000002", "E28011606000020A0B1C2D3E",
        "AD0000000000000000000B04", "111122223333444455556666",
    };

    /// <summary>Menu lines that add a pre-filter on EPC from bit 32 with the given state-unaware action.</summary>
    static string[] AddFilter(string pattern, string action = "0") =>
        new[] { "3", "1", "0", "1", (pattern.Length * 4).ToString(), pattern, "32", action, "3" };

    /// <summary>The distinct tag ids each simple inventory printed, in run order.</summary>
    static List<HashSet<string>> SimpleRuns(string output) =>
        output.Split("simple inventory started").Skip(1)
            .Select(run => Regex.Matches(run, @"Tag available in Queue: (\w+)").Select(m => m.Groups[1].Value).ToHashSet())
            .ToList();

    static int Count(string output, string text) => Regex.Matches(output, Regex.Escape(text)).Count;

    [Fact]
    public void Simple_PrintsEveryTagWithAntennaAndTheRunEvents()
    {
        using var run = new ProgramRun();
        var output = run.Menu("3", "1", "4", "7");
        foreach (var tag in AllTags)
            Assert.Matches($"Tag available in Queue: {tag} Antenna :1 Channel :\\d+ Seen Time :", output);
        Assert.Equal(1, Count(output, "SIGNALLED: INVENTORY_START_EVENT"));
        Assert.Equal(1, Count(output, "SIGNALLED: INVENTORY_STOP_EVENT"));
    }

    [Fact]
    public void Periodic_RunsTwiceInSixSeconds_AndStopCancelsTheTimer()
    {
        using var run = new ProgramRun();
        // The menu waits 4 s more after the 6 s: a timer left running would start a third run.
        var output = run.Menu("3", "2", "sleep:10000", "4", "7");
        Assert.Equal(2, Count(output, "SIGNALLED: INVENTORY_START_EVENT"));
        Assert.Equal(2, Count(output, "SIGNALLED: INVENTORY_STOP_EVENT"));
        foreach (var tag in AllTags)
            Assert.Contains("Tag available in Queue: " + tag + " Antenna :1", output);
    }

    [Fact]
    public void PreFilter_OnlyMatchingTagsAreRead_AndAfterRemoveAllAgain()
    {
        using var run = new ProgramRun();
        var output = run.Menu(new[] { "3" }.Concat(AddFilter("30")).Concat(new[] { "1", "3", "2", "3", "1", "4", "7" }).ToArray());
        Assert.Contains("Added PreFilter Successfully", output);
        Assert.Contains("Removed PreFilter Successfully", output);
        var runs = SimpleRuns(output);
        Assert.Equal(new[] { "30341F4C8000000000000001", "30341F4C8000000000000002" }.ToHashSet(), runs[0]);
        Assert.Equal(AllTags.ToHashSet(), runs[1]);
    }

    [Fact]
    public void PreFilter_ShortPatternAndRemoveBeforeAdd_LeaveAllTagsRead()
    {
        using var run = new ProgramRun();
        var output = run.Menu("3", "3", "2", "1", "0", "1", "4", "3", "1", "4", "7");
        Assert.Contains("Removed PreFilter Successfully", output);
        Assert.Contains("Tag Pattern BitCount should be minimum 8 bits!", output);
        Assert.Equal(AllTags.ToHashSet(), SimpleRuns(output)[0]);
    }

    [Fact]
    public void PreFilter_SecondAddReplacesTheFirst_AndUnselectActionInverts()
    {
        using var run = new ProgramRun();
        // Add "30", then "E2" with SELECT (the program deletes the first by its index; were it
        // left, the "30" tags would be read too), then "30" with UNSELECT_NOT_SELECT: the
        // matching tags drop out and the others are read.
        var output = run.Menu(new[] { "3" }.Concat(AddFilter("30")).Concat(AddFilter("E2", "1")).Concat(new[] { "1" })
            .Concat(AddFilter("30", "4")).Concat(new[] { "1", "4", "7" }).ToArray());
        var runs = SimpleRuns(output);
        Assert.Equal(new[] { "E28011606000020A0B1C2D3E" }.ToHashSet(), runs[0]);
        Assert.Equal(new[] { "E28011606000020A0B1C2D3E", "AD0000000000000000000B04", "111122223333444455556666" }.ToHashSet(), runs[1]);
    }
}
