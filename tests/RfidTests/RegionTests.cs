/*
 * Drives the console program's region menu through ProgramRun.Menu with a sequence of inputs and
 * checks the printed text. Several tests then open a second NGEApi connection on the same port to
 * read the region code, hop logic and channel table straight from the module. This confirms that
 * what the menu reported was actually stored. Each test uses its own ProgramRun, which is disposed
 * at the end.
 */
using Xunit;
using Zebra.NGE.API;

namespace RfidTests;

/// <summary>Job 5: region configuration (menu 5, items 1-7).</summary>
public class RegionTests
{
    [Fact]
    public void SupportedRegions_ListsTheRegionNames()
    {
        using var run = new ProgramRun();
        var output = run.Menu("5", "1", "8", "7");
        // Exactly 36 regions are expected, numbered from 1, and the names NO_REGULATORY and
        // MAX_NGE must not be printed.
        Assert.Contains("Total number of Regions: 36", output);
        Assert.Contains("Region 1 USA", output);
        Assert.Contains("Region 2 EU", output);
        Assert.Contains("Region 36 HONDURAS", output);
        Assert.DoesNotContain("NO_REGULATORY", output);
        Assert.DoesNotContain("MAX_NGE", output);
    }

    [Fact]
    public void RegionStandards_OfAHoppingRegion_ListItsChannelsWithFrequencies()
    {
        using var run = new ProgramRun();
        // For USA the 50 channels run from 902750 to 927250 kHz, a span of 24500 kHz over 49
        // steps, so they are 500 kHz apart.
        var output = run.Menu("5", "2", "USA", "8", "7");
        Assert.Contains("Standard name: FCC", output);
        Assert.Contains("Is Hopping Configurable:  True", output);
        Assert.Contains("Number of channels:  50", output);
        Assert.Contains("Channel index 1 value 902750", output);
        Assert.Contains("Channel index 50 value 927250", output);
    }

    [Fact]
    public void ActivateRegion_IsStoredInTheModule_AndActiveRegionAndStandardShowIt()
    {
        using var run = new ProgramRun();
        // The standard is typed in lower case but printed as ETSI, so the standard name is
        // expected to match regardless of case.
        var output = run.Menu("5", "5", "EU", "etsi", "3", "4", "8", "7");
        Assert.Contains("Region activated successfully", output);
        // Slicing from the printed region name restricts the following checks to the text after
        // it.
        var active = output[output.IndexOf("Region Name: EU")..];
        Assert.Contains("Region Standard Name: ETSI", active);
        Assert.Matches(@"Active Channel index\(s\):\s+1\s+2\s+3\s+4\s", active);
        // The four EU frequencies are 600 kHz apart, from 865700 to 867500 kHz.
        Assert.Matches(@"Active Frequencies:\s+865700\s+866300\s+866900\s+867500\s", active);
        Assert.DoesNotContain("USA", output);

        // The module holds the region code and a channel table of just the EU channels.
        var module = ModuleState.Read(run.Port, 6);
        // Code 2 matches "Region 2 EU" in the region list.
        Assert.Equal(2, module.Region);
        Assert.Equal(865700u, module.Channels[0].FreqkHz);
        Assert.Equal(new byte[] { 1, 1, 1, 1, 0, 0 }, module.Channels.Select(c => c.Enable));
    }

    [Fact]
    public void SetFrequency_TwoChannelsHop_OneChannelIsFixed_AsActiveRegionAndChannelStatusShow()
    {
        using var run = new ProgramRun();
        var output = run.Menu("5", "6", "EU", "ETSI", "1,2", "y", "3", "7", "8", "7");
        Assert.Contains("Region Channel(s) Setting completed successfully.", output);
        Assert.Matches(@"Active Channel index\(s\):\s+1\s+2\s+-", output);
        Assert.Matches(@"Channel 1 865700 kHz Enabled\s+Channel 2 866300 kHz Enabled\s+Channel 3 866900 kHz Disabled\s+Channel 4 867500 kHz Disabled", output);
        // With two channels enabled, the module's hop logic reads 1.
        Assert.Equal(1, ModuleState.Read(run.Port, 4).HopLogic);

        // The second selection replaces the first: channels 1 and 2 become disabled and hop logic
        // drops to 0 with only channel 3 left.
        output = run.Menu("5", "6", "EU", "ETSI", "3", "y", "3", "4", "7", "8", "7");
        Assert.Contains("Region Channel(s) Setting completed successfully.", output);
        Assert.Matches(@"Active Channel index\(s\):\s+3\s+-", output);
        Assert.Matches(@"Active Frequencies:\s+866900\s+-", output);
        Assert.Matches(@"Channel 1 865700 kHz Disabled\s+Channel 2 866300 kHz Disabled\s+Channel 3 866900 kHz Enabled\s+Channel 4 867500 kHz Disabled", output);
        Assert.Equal(0, ModuleState.Read(run.Port, 4).HopLogic);
    }

    [Fact]
    public void ActivateRegion_UnknownStandardOrRegion_IsRefused_AndTheActiveRegionStays()
    {
        using var run = new ProgramRun();
        // Both the unknown standard FOO and the unknown region ATLANTIS must be refused, and item
        // 3 must still show the region that was active at the start.
        var output = run.Menu("5", "5", "EU", "FOO", "5", "ATLANTIS", "3", "8", "7");
        Assert.Contains("invalid Communication Standard Name!", output);
        Assert.Contains("Failed to set region!", output);
        Assert.DoesNotContain("Region activated successfully", output);
        Assert.Contains("Region Name: USA", output);
    }

    [Fact]
    public void SetFrequency_ChannelOutsideThePlan_Fails_AndChannelsStayAsTheRegionSetThem()
    {
        using var run = new ProgramRun();
        // Channel 5 lies outside the four-channel EU plan, so the setting fails and every channel
        // stays enabled.
        var output = run.Menu("5", "6", "EU", "ETSI", "5", "y", "7", "8", "7");
        Assert.Contains("Failed to set region!", output);
        Assert.DoesNotContain("Setting completed successfully", output);
        Assert.Contains("Channel 4 867500 kHz Enabled", output);
        Assert.DoesNotContain("Disabled", output);
    }

    /// <summary>Region code, hop logic and the first channel entries, read straight from the module.</summary>
    sealed record ModuleState(int Region, int HopLogic, Channel[] Channels)
    {
        /// <summary>
        /// Opens its own connection at 115200 baud and always disconnects in finally. The region is
        /// read with NGE_getNVMParam, while hop logic and channels are read with NGE_getParam.
        /// </summary>
        public static ModuleState Read(string port, int channels)
        {
            var api = new NGEApi(port, 115200);
            api.NGE_Connect();
            try
            {
                var region = new RegulatorRegion();
                api.Commands.NGE_getNVMParam(NGEConstants.NGE_PARAM_REGULATOR_REGION, region);
                var hop = new HopLogic();
                api.Commands.NGE_getParam(NGEConstants.NGE_PARAM_REGULATOR_HOPLOGIC, hop);
                var table = new Channel[channels];
                for (int i = 0; i < channels; i++)
                {
                    table[i] = new Channel();
                    // Table entry i is read from parameter NGE_PARAM_BASE_REG_OP_FREQ + i, so
                    // entry 0 is the first channel.
                    api.Commands.NGE_getParam((ushort)(NGEConstants.NGE_PARAM_BASE_REG_OP_FREQ + i), table[i]);
                }
                return new ModuleState(region.regionIdx, hop.Hoplogic, table);
            }
            finally
            {
                api.NGE_Disconnect();
            }
        }
    }
}
