using System.Text.RegularExpressions;
using Xunit;

namespace RfidTests;

/// <summary>Job 2: the configuration menu (2 in the main menu).</summary>
public class ConfigTests
{
    static string[] Values(string output, string name) =>
        Regex.Matches(output, name + @"=\s*(\S+)").Select(m => m.Groups[1].Value).ToArray();

    [Fact]
    public void SingulationControl_ShowsTheInventoryOperationOfTheAntennasOlio()
    {
        using var run = new ProgramRun();
        var output = run.Menu("2", "1", "2", "6", "7");
        Assert.Contains("Session=SESSION_S0", output);
        Assert.Contains("TagPopulation=16", output);
        Assert.Contains("InventoryState=INVENTORY_STATE_A", output);
        Assert.Contains("SLFlag=SL_ALL", output);
    }

    [Fact]
    public void Gpo_ASetPortReadsBack_AndTheOtherPortsKeepTheirLevels()
    {
        using var run = new ProgramRun();
        var output = run.Menu("2", "2",
            "1", "1", "1", "1", "2", "1", "2", "1",
            "1", "1", "0", "2", "1", "2", "2", "3", "6", "7");
        Assert.Equal(new[] { "TRUE", "FALSE", "TRUE" }, Values(output, "GPOEnable"));
    }

    [Fact]
    public void Gpi_ADrivenInputIsSignalled_AndShowsItsLevel()
    {
        using var run = new ProgramRun();
        var output = run.Menu("2", "sleep:4000", "standin:gpi 1 1", "sleep:1000", "3", "1", "6", "7");
        Assert.Contains("SIGNALLED: GPI_EVENT", output);
        Assert.Contains("GPIEnable= TRUE", output);
        Assert.Contains("portstate=GPI_PORT_STATE_HIGH", output);
    }

    [Fact]
    public void AntennaConfig_ShowsTheModulesValues_AndASetReadsBack()
    {
        using var run = new ProgramRun();
        var output = run.Menu("2", "4", "1", "2", "1", "0", "5", "1", "2", "3", "6", "7");
        Assert.Contains("Set Antenna Configuration Successfully", output);
        Assert.Equal(new[] { "170", "5" }, Values(output, "TransmitPowerIndex"));
        Assert.Equal(new[] { "0", "1" }, Values(output, "TransmitFrequencyIndex"));
        Assert.Equal(new[] { "0", "0" }, Values(output, "ReceiveSensitivityIndex"));
    }

    [Fact]
    public void RfMode_ShowsTheOliosLinkProfile_AndASetReadsBack()
    {
        using var run = new ProgramRun();
        var output = run.Menu("2", "5", "1", "2", "1", "2", "12500", "2", "3", "6", "7");
        Assert.Contains("Set RF Mode Successfully", output);
        Assert.Equal(new[] { "1", "2" }, Values(output, "RfModeTableIndex"));
        Assert.Equal(new[] { "6250", "12500" }, Values(output, "Tari"));
    }

    [Fact]
    public void AntennaTheReaderLacks_PrintsTheApiMessage_AndTheMenuGoesOn()
    {
        using var run = new ProgramRun();
        var output = run.Menu("2", "1", "9", "4", "9", "2", "3", "5", "9", "2", "3", "6", "7");
        Assert.Equal(3, Regex.Matches(output, @"AntennaProperties\[\]").Count);
        Assert.DoesNotContain("Unhandled", output);
    }

    [Fact]
    public void OutOfRangeIndices_AreRefused_AndLeaveTheSettingsAsTheyWere()
    {
        using var run = new ProgramRun();
        var output = run.Menu("2",
            "4", "1", "1", "0", "201", "0", "2", "3",
            "5", "1", "1", "4", "0", "1", "2", "7000", "2", "3", "6", "7");
        Assert.Contains("Failed to configureSetConfig", output);
        Assert.Equal(2, Regex.Matches(output, "SetRFMode - RFID_API_PARAM_OUT_OF_RANGE").Count);
        Assert.Equal(new[] { "170" }, Values(output, "TransmitPowerIndex"));
        Assert.Equal(new[] { "1" }, Values(output, "RfModeTableIndex"));
    }
}
