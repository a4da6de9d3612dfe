using System.Text.RegularExpressions;
using Xunit;

namespace RfidTests;

public class FirmwareTests
{
    [Fact]
    public void Update_PrintsRisingProgressTo100_AndReturnsToMenu()
    {
        var dir = Directory.CreateTempSubdirectory("fw_");
        try
        {
            var file = Path.Combine(dir.FullName, "firmware.dat");
            // Six lines that differ only in one counter byte, so the update goes through enough
            // steps to print at least three percentages.
            File.WriteAllLines(file, Enumerable.Range(1, 6).Select(i => $"00 07 21 00 21 00 {i:X2} 5A"));
            using var run = new ProgramRun();
            var output = run.Menu("6", file, "7");
            var percentages = Regex.Matches(output, @"Update: .* : (\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToList();
            Assert.True(percentages.Count >= 3, output);
            // Progress must never go down: the printed order has to equal the sorted order.
            Assert.Equal(percentages.OrderBy(p => p), percentages);
            Assert.Equal(100, percentages.Last());
            // Searching only after the last progress line proves the menu is shown again after the
            // update, not just at start.
            Assert.Contains("7. Exit", output[output.LastIndexOf("Update: ")..]);
        }
        finally
        {
            dir.Delete(true);
        }
    }

    [Fact]
    public void MissingFile_EndsWithFailureLines_AndReturnsToMenu()
    {
        using var run = new ProgramRun();
        var output = run.Menu("6", "/tmp/no_such_firmware_file.dat", "7");
        Assert.Contains("UpdateStatus failed", output);
        Assert.Contains("OPERATION_WAS_ALREADY_CANCELLED", output);
        Assert.DoesNotContain(": 100", output);
        Assert.Contains("7. Exit", output[output.LastIndexOf("UpdateStatus failed")..]);
    }
}
