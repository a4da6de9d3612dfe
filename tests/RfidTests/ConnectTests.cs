using Xunit;

namespace RfidTests;

/// <summary>Jobs 0, 1 and 7: start and connect, capabilities, exit.</summary>
public class ConnectTests
{
    [Fact]
    public void Start_ConnectsWithPortAndBaud_AndWithThePortAloneAtTheDefaultBaud()
    {
        using var run = new ProgramRun();
        foreach (var args in new[] { run.Port + " 115200", run.Port })
        {
            var output = run.Run(args, "7");
            Assert.DoesNotContain("Failed", output);
            Assert.Contains("1. Capability", output);
        }
    }

    [Fact]
    public void NothingAtThePath_PrintsFailedConnect_AndExitEnds()
    {
        var output = ProgramRun.RunProgram("/tmp/ttyRFID_nothing_here 115200", new[] { "7" });
        Assert.Contains("Operation Failed", output);
        Assert.Contains("7. Exit", output);
    }

    [Fact]
    public void Capability_PrintsWhatTheModuleHolds()
    {
        using var run = new ProgramRun();
        var output = run.Menu("1", "7");
        Assert.Contains("FirmwareVersion=2.5.7.0", output);
        Assert.Contains("ModelName=SIM-UHF-4P", output);
        Assert.Contains("NumAntennaSupported=4", output);
        Assert.Contains("NumGPIPorts=4", output);
        Assert.Contains("NumGPOPorts=4", output);
        Assert.Contains("CountryCode=840", output);
    }

    [Fact]
    public void Capability_HoppingIsTheHopLogicTheRegionJobWrote()
    {
        using var run = new ProgramRun();
        var output = run.Menu("5", "5", "EU", "ETSI", "8", "1", "7");
        Assert.Contains("Region activated successfully", output);
        Assert.Contains("IsHoppingEnabled=True", output);
    }

    [Fact]
    public void Exit_EndsTheProgram_AndReleasesThePort()
    {
        using var run = new ProgramRun();
        run.Menu("7");
        Assert.DoesNotContain("Failed", run.Menu("7"));
    }

    [Fact]
    public void LibraryConnectsAgainOnTheSameInstance_AndAStartIsSignalled()
    {
        using var run = new ProgramRun();
        var api = new Zebra.NGE.API.NGEApi(run.Port, 115200);
        api.NGE_Connect();
        api.NGE_Disconnect();
        api.NGE_Connect();
        try
        {
            api.IsInventoryOperation = true;
            api.Commands.NGE_start();
            Assert.Equal(Zebra.NGE.API.NGE_EVENT_TYPE.INVENTORY_START_EVENT, api.GetNGEEvent());
            api.Commands.NGE_stop();
        }
        finally
        {
            api.NGE_Disconnect();
        }
    }
}
