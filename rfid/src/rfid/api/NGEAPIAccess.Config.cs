using System;
using rfid.api.NGEAPIAdapter;
using Zebra.NGE.API;

namespace rfid.api
{
    /// <summary>
    /// Configuration: singulation control, GPO/GPI, antenna config and RF mode. Each antenna is
    /// served by its olio; antenna index 0 in a set means every antenna.
    /// </summary>
    internal partial class NGEAPIAccess
    {
        /// <summary>
        /// RF mode table: the module's link profiles. Each RF mode owns one link profile id per
        /// tari step, from radioLPStartId up (tari in ns).
        /// </summary>
        internal static readonly LINK_PROFILE_DATA[] LinkProfiles =
        {
            new LINK_PROFILE_DATA(EC1G2ForwardLinkModulation.C1G2ForwardLinkModulation_PR_ASK, EC1G2SpectralMaskIndicator.C1G2SpectralMaskIndicator_MI, 640000, EC1G2MValue.C1G2MValue_MV_FM0, EC1G2DRValue.C1G2DRValue_DRV_64_3, 1500, 6250, 25000, 6250, 804),
            new LINK_PROFILE_DATA(EC1G2ForwardLinkModulation.C1G2ForwardLinkModulation_PR_ASK, EC1G2SpectralMaskIndicator.C1G2SpectralMaskIndicator_MI, 320000, EC1G2MValue.C1G2MValue_MV_2, EC1G2DRValue.C1G2DRValue_DRV_64_3, 1500, 6250, 25000, 6250, 808),
            new LINK_PROFILE_DATA(EC1G2ForwardLinkModulation.C1G2ForwardLinkModulation_PR_ASK, EC1G2SpectralMaskIndicator.C1G2SpectralMaskIndicator_DI, 250000, EC1G2MValue.C1G2MValue_MV_4, EC1G2DRValue.C1G2DRValue_DRV_64_3, 2000, 6250, 25000, 6250, 812),
            new LINK_PROFILE_DATA(EC1G2ForwardLinkModulation.C1G2ForwardLinkModulation_PR_ASK, EC1G2SpectralMaskIndicator.C1G2SpectralMaskIndicator_DI, 160000, EC1G2MValue.C1G2MValue_MV_8, EC1G2DRValue.C1G2DRValue_DRV_64_3, 2000, 6250, 25000, 6250, 816)
        };

        #region Singulation
        /// <summary>
        /// From the inventory operation of the antenna's olio: session, tag population (2^Q),
        /// target as inventory state and the Query's Sel as SL flag. The module keeps no transit
        /// time. The action counts as state aware when it differs from the state-unaware default
        /// (all tags, state A).
        /// </summary>
        internal override RFIDResults GetSingulationControl(IntPtr hReaderHandle, ushort antennaIndex, ref Antennas.SingulationControl singulationControl)
        {
            InventoryOperation inventory = new InventoryOperation();
            try
            {
                Olio olio = GetOlio(antennaIndex);
                Module.Params.InventoryOperation.Get(olio.invParamIdx, inventory);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            ConfigurationInfo info = inventory.configInfo;
            singulationControl.Session = (SESSION)info.session;
            singulationControl.TagPopulation = (ushort)(1 << info.initQ);
            singulationControl.TagTransitTime = 0;
            singulationControl.Action.InventoryState = (INVENTORY_STATE)info.target;
            // Gen2 Query Sel: 0 and 1 all tags, 2 SL deasserted, 3 SL asserted.
            singulationControl.Action.SLFlag = info.sel == QuerySelSLAsserted ? SL_FLAG.SL_FLAG_ASSERTED : info.sel == 2 ? SL_FLAG.SL_FLAG_DEASSERTED : SL_FLAG.SL_ALL;
            singulationControl.Action.PerformStateAwareSingulationAction = info.sel >= 2 || info.target != 0;
            return RFIDResults.RFID_API_SUCCESS;
        }
        #endregion

        #region GPIO
        /// <summary>
        /// GPO n is bit n-1 of the module's GPIO levels; the other levels are written back as read.
        /// </summary>
        internal override RFIDResults SetGPOState(IntPtr hReaderHandle, uint portNumber, byte portState)
        {
            try
            {
                GpioReadWrite gpio = new GpioReadWrite(Module.Commands);
                GpioReadWrite levels = new GpioReadWrite();
                gpio.Get(levels);
                byte bit = (byte)(1 << (int)(portNumber - 1));
                gpio.Set(portState == 0 ? (byte)(levels.GpioRdWrt & ~bit) : (byte)(levels.GpioRdWrt | bit));
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override RFIDResults GetGPOState(IntPtr hReaderHandle, uint portNumber, ref byte portState)
        {
            GpioReadWrite levels = new GpioReadWrite();
            try
            {
                new GpioReadWrite(Module.Commands).Get(levels);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            portState = (byte)((levels.GpioRdWrt >> (int)(portNumber - 1)) & 1);
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// GPI n is pin n+3 (after the outputs): enabled while that pin is an input (direction bit
        /// 0), its state the pin's level.
        /// </summary>
        internal override RFIDResults GetGPIState(IntPtr hReaderHandle, uint portNumber, ref byte isEnabled, ref GPI_PORT_STATE portState)
        {
            GpioDir direction = new GpioDir();
            GpioReadWrite levels = new GpioReadWrite();
            try
            {
                Module.Commands.NGE_getParam(NGEConstants.NGE_PARAM_GPIO_DIRECTION, direction);
                new GpioReadWrite(Module.Commands).Get(levels);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            int pin = (int)portNumber + NumGPOPorts - 1;
            isEnabled = (byte)(((direction.gpioDir >> pin) & 1) == 0 ? 1 : 0);
            portState = ((levels.GpioRdWrt >> pin) & 1) != 0 ? GPI_PORT_STATE.GPI_PORT_STATE_HIGH : GPI_PORT_STATE.GPI_PORT_STATE_LOW;
            return RFIDResults.RFID_API_SUCCESS;
        }
        #endregion

        #region Antenna config
        /// <summary>
        /// Transmit power goes to the olio's txPwr (tenths of dBm); the one receive sensitivity
        /// needs nothing stored. The transmit frequency index (1-based into the module's channel
        /// table, 0 for none) sets the module's one fixed transmit frequency.
        /// </summary>
        internal override RFIDResults SetAntennaConfig(IntPtr hReaderHandle, ushort antennaIndex, Antennas.Config antennaConfig)
        {
            if (antennaConfig.ReceiveSensitivityIndex >= ReceiveSensitivityValues.Length || antennaConfig.TransmitPowerIndex >= TransmitPowerLevelValues.Length)
            {
                return RFIDResults.RFID_API_PARAM_OUT_OF_RANGE;
            }
            try
            {
                uint frequency = 0;
                if (antennaConfig.TransmitFrequencyIndex > 0)
                {
                    Channel channel = new Channel();
                    Module.Commands.NGE_getParam((ushort)(NGEConstants.NGE_PARAM_BASE_REG_OP_FREQ + antennaConfig.TransmitFrequencyIndex - 1), channel);
                    frequency = channel.FreqkHz;
                }
                foreach (ushort antenna in AntennasOf(antennaIndex))
                {
                    Olio olio = GetOlio(antenna);
                    olio.txPwr = (ushort)(TransmitPowerLevelValues[antennaConfig.TransmitPowerIndex] / 10);
                    Module.Params.Olio.Set(OlioOfAntenna(antenna), olio);
                }
                Module.Commands.NGE_setParam(NGEConstants.NGE_PARAM_TX_FREQUENCY, frequency);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override RFIDResults GetAntennaConfig(IntPtr hReaderHandle, ushort antennaIndex, ref Antennas.Config antennaConfig)
        {
            try
            {
                Olio olio = GetOlio(antennaIndex);
                ValueObject frequency = new ValueObject();
                Module.Commands.NGE_getParam(NGEConstants.NGE_PARAM_TX_FREQUENCY, frequency);
                antennaConfig.ReceiveSensitivityIndex = 0;
                antennaConfig.TransmitPowerIndex = (ushort)Math.Max(0, Array.IndexOf(TransmitPowerLevelValues, olio.txPwr * 10));
                antennaConfig.TransmitFrequencyIndex = ChannelOf(frequency.Uint32Value);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// 1-based index of the channel table entry with this frequency, 0 for none. The table
        /// ends at the first entry the module does not hold.
        /// </summary>
        private ushort ChannelOf(uint frequency)
        {
            if (frequency == 0)
            {
                return 0;
            }
            for (ushort id = NGEConstants.NGE_PARAM_BASE_REG_OP_FREQ; id <= NGEConstants.NGE_PARAM_END_DEFAULT_REG_OP_FREQ; id++)
            {
                Channel channel = new Channel();
                try
                {
                    Module.Commands.NGE_getParam(id, channel);
                }
                catch (Zebra.NGE.API.OperationFailureException)
                {
                    break;
                }
                if (channel.FreqkHz == frequency)
                {
                    return (ushort)(id - NGEConstants.NGE_PARAM_BASE_REG_OP_FREQ + 1);
                }
            }
            return 0;
        }
        #endregion

        #region RF mode
        /// <summary>
        /// The olio's link profile id is the RF mode's start id plus the tari step; tari 0 takes
        /// the mode's smallest tari.
        /// </summary>
        internal override RFIDResults SetRFMode(IntPtr hReaderHandle, ushort antennaIndex, Antennas.RFMode rfMode)
        {
            if (rfMode.TableIndex >= LinkProfiles.Length)
            {
                return RFIDResults.RFID_API_PARAM_OUT_OF_RANGE;
            }
            LINK_PROFILE_DATA profile = LinkProfiles[rfMode.TableIndex];
            uint tari = rfMode.Tari == 0 ? profile.minTari : rfMode.Tari;
            if (tari < profile.minTari || tari > profile.maxTari || (tari - profile.minTari) % profile.stepTari != 0)
            {
                return RFIDResults.RFID_API_PARAM_OUT_OF_RANGE;
            }
            try
            {
                foreach (ushort antenna in AntennasOf(antennaIndex))
                {
                    Olio olio = GetOlio(antenna);
                    olio.LPIdx = (ushort)(profile.radioLPStartId + (tari - profile.minTari) / profile.stepTari);
                    Module.Params.Olio.Set(OlioOfAntenna(antenna), olio);
                }
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override RFIDResults GetRFMode(IntPtr hReaderHandle, ushort antennaIndex, ref Antennas.RFMode rfMode)
        {
            Olio olio;
            try
            {
                olio = GetOlio(antennaIndex);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            for (uint i = 0; i < LinkProfiles.Length; i++)
            {
                LINK_PROFILE_DATA profile = LinkProfiles[i];
                uint steps = (profile.maxTari - profile.minTari) / profile.stepTari;
                if (olio.LPIdx >= profile.radioLPStartId && olio.LPIdx <= profile.radioLPStartId + steps)
                {
                    rfMode.TableIndex = i;
                    rfMode.Tari = profile.minTari + (uint)(olio.LPIdx - profile.radioLPStartId) * profile.stepTari;
                    return RFIDResults.RFID_API_SUCCESS;
                }
            }
            return Fail(new InvalidOperationException("Link profile " + olio.LPIdx + " is in no RF mode"));
        }
        #endregion

        /// <summary>
        /// The olio that serves an antenna, as the module holds it.
        /// </summary>
        private Olio GetOlio(ushort antennaIndex)
        {
            return GetOlio(Module, OlioOfAntenna(antennaIndex));
        }

        /// <summary>
        /// The antenna of a per-antenna call, or every antenna for index 0.
        /// </summary>
        private ushort[] AntennasOf(ushort antennaIndex)
        {
            if (antennaIndex != 0)
            {
                return new ushort[] { antennaIndex };
            }
            ushort[] antennas = new ushort[Module.AntennaOlioMap.Length];
            for (int i = 0; i < antennas.Length; i++)
            {
                antennas[i] = (ushort)(i + 1);
            }
            return antennas;
        }
    }
}
