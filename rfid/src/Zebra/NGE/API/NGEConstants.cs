/*
 * Codes and IDs of the binary protocol, grouped by what they key: command codes in the form
 * checkACK takes, frame types, RAM parameter IDs, NVM parameter IDs and one-byte option values.
 * Many RAM parameters come as BASE/END pairs that bound a block of IDs, and these blocks are laid
 * out in ascending order without overlap. The NVM IDs reuse numbers from the RAM space, so an ID
 * has a meaning only together with the command that carries it.
 */
using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Packet codes and parameter IDs of the binary protocol. Where Parameters.cs names the same
    /// parameter (BIN_PARAM_*), the number is the same.
    /// </summary>
    internal static class NGEConstants
    {
        // Command codes as checkACK takes them: the command type minus 0x0800.
        public const ushort NGE_PKT_GET_PARAM = 0x02;
        /// <summary>
        /// checkACK adds 0x0800 to these, so the ACK for SET NVM must start its payload with 0x08
        /// 0x03, and the ACK for STOP with 0x08 0x08.
        /// </summary>
        public const ushort NGE_PKT_SET_NVM_PARAM = 0x03;
        public const ushort NGE_PKT_GET_NVM_PARAM = 0x04;
        public const ushort NGE_PKT_PAUSE = 0x06;
        public const ushort NGE_PKT_RESUME = 0x07;
        public const ushort NGE_PKT_STOP = 0x08;
        /// <summary>Frame type of a GET / GET NVM response.</summary>
        public const ushort NGE_PKT_GET_PARAM_RESPONSE = 0x0811;
        /// <summary>Packet type of the run summary (same number as OID_T.MSG_OID_INVENTORY_START_STATUS).</summary>
        public const ushort NGE_PKT_PER_RADIO_START = 0x0006;

        // Parameters (RAM)
        public const ushort NGE_PARAM_FW_VERSION = 0x0001;
        public const ushort NGE_PARAM_PACKET_TYPE = 0x0004;
        public const ushort NGE_PARAM_PER_RADIO_STOP = 0x0005;
        /// <summary>
        /// Parameter IDs and packet types are separate number spaces: this ID and
        /// NGE_PKT_PER_RADIO_START are both 0x0006, so a constant from one group must not stand in
        /// for the other.
        /// </summary>
        public const ushort NGE_PARAM_RF_VERSION = 0x0006;
        public const ushort NGE_PARAM_DIGITAL_BOARD_VERSION = 0x0007;
        public const ushort NGE_PARAM_PIXIE_MODEL_INFO = 0x000D;
        public const ushort NGE_PARAM_PIXIE_MODEL_NAME = 0x000E;
        public const ushort NGE_PARAM_PIXIE_MODEL_REVISION = 0x000F;
        public const ushort NGE_PARAM_MODEL_INFO = 0x0010;
        public const ushort NGE_PARAM_NUMBER_OF_ANTENNAS = 0x0011;
        public const ushort NGE_PARAM_PIXIE_MODEL_NUMBER = 0x0013;
        /// <summary>
        /// Each BASE/END pair bounds a block. The default packet type block runs from 0x0020 to
        /// 0x005F and the next block starts at 0x0100, so an ID from 0x0060 to 0x00FF falls in no
        /// block.
        /// </summary>
        public const ushort NGE_PARAM_DEFAULT_PKT_TYPE_BASE = 0x0020;
        public const ushort NGE_PARAM_DEFAULT_PKT_TYPE_END = 0x005F;
        public const ushort NGE_PARAM_BASE_LINK_SELECT_DATA = 0x0100;
        public const ushort NGE_PARAM_END_DEFAULT_LINK_SELECT_DATA = 0x0120;
        public const ushort NGE_PARAM_DEFAULT_INV_BASE = 0x0200;
        public const ushort NGE_PARAM_DEFAULT_INV_END = 0x0220;
        /// <summary>
        /// Api_IDs.ACCESS_OPERATION repeats this base, and Api_IDs.ACCESS_CRITERIA repeats the
        /// criteria base below; the copies must change together.
        /// </summary>
        public const ushort NGE_PARAM_BASE_ACCESSOP_CONFIGDATA = 0x0300;
        public const ushort NGE_PARAM_END_DEFAULT_ACCESSOP_CONFIGDATA = 0x0340;
        public const ushort NGE_PARAM_BASE_ACCESSOP_CRITERIADATA = 0x0380;
        public const ushort NGE_PARAM_END_DEFAULT_ACCESSOP_CRITERIADATA = 0x03A0;
        /// <summary>
        /// The OLIO block, 0x0400 to 0x07FF, is the widest. Its base is also Api_IDs.OLIO and has
        /// the same number as NGE_PARAM_REGULATOR_REGION in the NVM group.
        /// </summary>
        public const ushort NGE_PARAM_DEFAULT_OLIO_BASE = 0x0400;
        public const ushort NGE_PARAM_DEFAULT_OLIO_END = 0x07FF;
        /// <summary>
        /// This block starts at 0x0801, one past 0x0800, and ends at 0x087F; the single IDs from
        /// 0x0883 onward lie above it.
        /// </summary>
        public const ushort NGE_PARAM_BASE_REG_OP_FREQ = 0x0801;
        public const ushort NGE_PARAM_END_DEFAULT_REG_OP_FREQ = 0x087F;
        public const ushort NGE_PARAM_REGULATOR_REGION_OVERRIDE = 0x0883;
        public const ushort NGE_PARAM_REGULATOR_LBT = 0x0884;
        public const ushort NGE_PARAM_REGULATOR_HOPLOGIC = 0x0885;
        public const ushort NGE_PARAM_TX_FREQUENCY = 0x0890;
        public const ushort NGE_PARAM_TX_PWR = 0x0891;
        public const ushort NGE_PARAM_REGULATOR_AUTORESCALAR = 0x0892;
        public const ushort NGE_PARAM_CW_OFF_ON_AUTORESCALAR = 0x0893;
        public const ushort NGE_PARAM_CW_SIGNAL_ON_OFF = 0x0894;
        public const ushort NGE_PARAM_SPEC_ANALYZER = 0x0895;
        public const ushort NGE_PARAM_BASE_REPORT_FILTER_ID = 0x1000;
        public const ushort NGE_PARAM_END_DEFAULT_REPORT_FILTER_ID = 0x100A;
        public const ushort NGE_PARAM_BASE_NXP_EASALARM_CONFIG = 0x1010;
        public const ushort NGE_PARAM_END_DEFAULT_NXP_EASALARM_CONFIG = 0x1017;
        public const ushort NGE_PARAM_INV_RSSI_FILT_ENABLE = 0x10E0;
        public const ushort NGE_PARAM_INV_PHASE_FILT_ENABLE = 0x10E1;
        public const ushort NGE_PARAM_INV_MIC_FILT_ENABLE = 0x10E2;
        public const ushort NGE_PARAM_INV_ALGO_PARAM_SELECT = 0x10E3;
        public const ushort NGE_PARAM_SKIP_TAG_SINGULATION = 0x10E4;
        public const ushort NGE_PARAM_DYNAMIC_POWER_OPTIMIZATION = 0x10F6;
        public const ushort NGE_PARAM_DETECT_THRESH = 0x10FA;
        /// <summary>
        /// Api_IDs.TAG_REPORT_FILTER_RSSI repeats this value.
        /// </summary>
        public const ushort NGE_PARAM_REPORT_FILTER_RSSI = 0x10FD;
        public const ushort NGE_PARAM_REPORT_FILTER_LAST_REPORT = 0x10FF;
        public const ushort NGE_PARAM_OEM1_DUTY_CYCLE_PERCENTAGE = 0x2002;
        public const ushort NGE_PARAM_OEM1_JIT_THRSLD = 0x2010;
        public const ushort NGE_PARAM_OEM1_DWELL_THRSLD = 0x2011;
        public const ushort NGE_PARAM_OEM1_STOP_CNT_THRSLD = 0x2012;
        public const ushort NGE_PARAM_OEM1_JIT_CONSEC_HIT_CNT = 0x2013;
        public const ushort NGE_PARAM_OEM1_DWELL_CONSEC_HIT_CNT = 0x2014;
        public const ushort NGE_PARAM_TEMPERATURE = 0x2100;
        public const ushort NGE_PARAM_NXP_PLL_DIODE_MAX = 0x2102;
        public const ushort NGE_PARAM_NXP_PLL_DIODE_MIN = 0x2103;
        public const ushort NGE_PARAM_NXP_PLL_DIODE_MWR = 0x2104;
        public const ushort NGE_PARAM_NXP_XCVR_MEAS = 0x2110;
        /// <summary>
        /// Together with its _END companion, 0x2120 bounds a block that ends at 0x2130.
        /// </summary>
        public const ushort NGE_PARAM_OEM8_ADC_TEMP_SENSOR_READ = 0x2120;
        public const ushort NGE_PARAM_OEM8_ADC_TEMP_SENSOR_READ_END = 0x2130;
        public const ushort NGE_PARAM_MUX_TEST = 0x2201;
        public const ushort NGE_PARAM_ECHO_TEST = 0x2202;
        public const ushort NGE_PARAM_INTERFR_TEST = 0x2203;
        public const ushort NGE_PARAM_FIPS_SELF_TEST = 0x2210;
        public const ushort NGE_PARAM_GPIO_DIRECTION = 0xD001;
        public const ushort NGE_PARAM_GPIO_READ_WRITE = 0xD002;
        public const ushort NGE_PARAM_GPIO_START = 0xD003;
        public const ushort NGE_PARAM_DB_STATE = 0xE001;
        public const ushort NGE_PARAM_DB_UPDATE_STATUS = 0xE500;
        /// <summary>Sent as a SET with no payload at all.</summary>
        public const ushort NGE_PARAM_REGISTER_READ = 0xF000;

        // Parameters (NVM)
        public const ushort NGE_PARAM_REGULATOR_REGION = 0x0400;
        /// <summary>
        /// These NVM IDs lie inside the RAM OLIO range, for example 0x040C, so the ID alone does
        /// not pick the store; the NVM set and get calls of INGEApisCommands are separate from the
        /// RAM ones.
        /// </summary>
        public const ushort NGE_PARAM_USER_NVM = 0x040C;
        public const ushort NGE_PARAM_HARDWARE_VERSION = 0x0415;
        /// <summary>
        /// The six reserved IDs are consecutive, 0x0416 to 0x041B.
        /// </summary>
        public const ushort NGE_PARAM_OEM_RESERVED0 = 0x0416;
        public const ushort NGE_PARAM_OEM_RESERVED1 = 0x0417;
        public const ushort NGE_PARAM_OEM_RESERVED2 = 0x0418;
        public const ushort NGE_PARAM_OEM_RESERVED3 = 0x0419;
        public const ushort NGE_PARAM_OEM_RESERVED4 = 0x041A;
        public const ushort NGE_PARAM_OEM_RESERVED5 = 0x041B;

        // Inventory operation protocol byte (Parameters.PROT_*)
        public const byte NGE_PARAM_PROTOCOL_ISO18K = 1;
        public const byte NGE_PARAM_PROTOCOL_BLOCK_WRITE = 3;

        // Select operation Enable byte
        public const byte NGE_API_LINK_SELECTION_DEFAULT_ISO18K = 1;
        public const byte NGE_API_LINK_SELECTION_DYNAMIC_NXP_CHALLENGE = 2;
        public const byte NGE_SELECT_CLASS10_NXP_BRANDID = 3;
        public const byte NGE_API_LINK_SELECTION_DYNAMIC_FEIG_QUERY = 4;
        public const byte NGE_SELECT_CLASS10_NO_BRAND_DATA_SELECT_ENABLE = 5;
    }
}
