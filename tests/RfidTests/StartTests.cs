using Xunit;

namespace RfidTests;

public class StartTests
{
    [Fact]
    public void NothingAtThePath_PrintsFailedConnect_AndExitEnds()
    {
        var output = ProgramRun.RunProgram("/tmp/ttyRFID_nothing_here 115200", new[] { "7" });
        Assert.Contains("Operation Failed", output);
        Assert.Contains("7. Exit", output);
    }
}
