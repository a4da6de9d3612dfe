using System;
using System.Collections.Generic;
using rfid.api;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Holds the parameter numbers and limits shared by the reader's command interface. Values are
    /// protocol numbers, so changing one changes what the reader is asked for.
    /// </summary>
    public class Parameters
    {
        #region ==== Constants ====

        /// <summary>
        /// Max acknowledge backscatter bytes
        /// </summary>
        public const int MAX_ACK_BACKSCATTER_BYTES = 66;

        /// <summary>
        /// Max number of select operations.
        /// </summary>
        public const int MAX_SELECT_OPS = 32;

        /// <summary>
        /// Max number of inventory rounds
        /// </summary>
        public const int MAX_INV_OPS = 32;

        /// <summary>
        /// Max number of access operations
        /// </summary>
        public const int MAX_ACCESS_OPS = 64;

        /// <summary>
        /// Max number of access criteria (an access criteria is two operation: one for password, one for permission.
        /// </summary>
        public const int MAX_ACCESS_CRITERIA = 32;

        /// <summary>
        /// Max number of olios
        /// </summary>
        public const int MAX_OLIOS = 1023;

        /// <summary>
        /// Max number of report IDs
        /// </summary>
        public const int MAX_REPORT_IDS = 10;

        //*** Other Resources ***
        // ********
	    // Binary versions of request/parameter define numbers (used by library interface)
	    // ********

	    //Constants core system/binary parameters
        /// <summary>
        /// Binary parameter release version
        /// </summary>
        public const int BIN_PARAM_REL_VERSION = 1;
        public const int BIN_PARAM_CFG_REBOOT_REGION = 0x0400; //Persistant
        public const int BIN_PARAM_CFG_ECHO_MODE = 0x0401; //Persistant
        public const int BIN_PARAM_CFG_PA_HITEMP_CRIT = 0x0402; //Persistant
        public const int BIN_PARAM_CFG_PA_HITEMP_WARN = 0x0403; //Persistant
        public const int BIN_PARAM_CFG_PA_LOTEMP = 0x0404; //Persistant
        public const int BIN_PARAM_CFG_AMB_HITEMP_CRIT = 0x0405; //Persistant
        public const int BIN_PARAM_CFG_AMB_HITEMP_WARN = 0x0406; //Persistant
        public const int BIN_PARAM_CFG_AMB_LOTEMP = 0x0407; //Persistant
        public const int BIN_PARAM_CFG_ANTCNCT_THRESH = 0x0408; //Persistant
        public const int BIN_PARAM_CFG_RX_GAIN = 0x0409; //Persistant
        public const int BIN_PARAM_CFG_HH_OR_FIXED_MODE = 0x040a; //Persistant
        public const int BIN_PARAM_CFG_OVER_TEMP_PROTECT = 0x040b; //Persistant
        public const int BIN_PARAM_CFG_USER_NVM = 0x040c; //Persistant
        public const int BIN_PARAM_CFG_ELEV_COMP = 0x040d; //Persistant
        public const int BIN_PARAM_CFG_DEFAULT_INTERFACE = 0x040e; //Persistant
        public const int BIN_PARAM_CFG_BOOT_COUNT = 0x040f; //Persistant
        public const int BIN_PARAM_CFG_SERIAL_NUMBER = 0x0410; //Persistant
        public const int BIN_PARAM_CFG_RCI_START = 0x0411; //Persistant
        public const int BIN_PARAM_CFG_UART0_SETTINGS = 0x0412;	//Persistant
        public const int BIN_PARAM_CFG_CLI_LOCK = 0x0413; //Persistant
        public const int BIN_PARAM_CFG_SLEEP_DEPTH = 0x0414; //Persistant
  
        //Constants core system/binary parameters
        public const int BIN_PARAM_CAL_FWD_PWR_DET_LPRF_LO = 0x0500;      //!<calibration forward power detector, (low power radio) low range
        public const int BIN_PARAM_CAL_FWD_PWR_DET_LPRF_HI = 0x0501;      //!<calibration forward power detector, (low power radio) high range
        public const int BIN_PARAM_CAL_FWD_PWR_DET_HPRF_LO = 0x0502;      //!<calibration forward power detector, (high power radio) low range
        public const int BIN_PARAM_CAL_FWD_PWR_DET_HPRF_HI = 0x0503;      //!<calibration forward power detector, (high power radio) low range

        /// <summary>
        /// Binary parameter receive beams minimum
        /// </summary>
        public const int BIN_PARAM_SECONDARY_RX_BEAMS_MIN = 0x1100;
        /// <summary>
        /// Binary parameter receive beams maximum
        /// </summary>
        public const int BIN_PARAM_SECONDARY_RX_BEAMS_MAX = 0x1200;
        /// <summary>
        /// Maximum number of 2ndary beam sets (state)
        /// </summary>
        public const int NGE_MAX_2NDARY_BEAM_SET_COUNT = 160;

        /// <summary>
        /// Binary parameter echo test configuration - minimum
        /// </summary>
        public const int BIN_PARAM_AAR_ECHO_INFO_MIN = 0x2300;
        /// <summary>
        /// Binary parameter echo test configuration - maximum
        /// </summary>
        public const int BIN_PARAM_AAR_ECHO_INFO_MAX = 0x237f;

        //Status parameters
        public const int BIN_PARAM_DEV_VERSION = 0x02;    //!<CCT version
        public const int BIN_PARAM_TIMESTAMP = 0x03;   //!<timestamp from when the firmware image was actually built
        public const int BIN_PARAM_PACKET_TYPE_ENABLE = 0x04; //!< Mask for which ASCII/binary packets are requested
        public const int BIN_PARAM_PER_RADIO_STOP_PARAM = 0x05; //!< Per Radio Stop Enable, if non-zero disables simultaneous operation      
        public const int BIN_PARAM_RFBOARD_VER = 0x06; //!< RF board revision level
        public const int BIN_PARAM_DIGBOARD_VER = 0x07; //!< Digital board revision level
        public const int BIN_PARAM_FPGA_VER = 0x08; //!< Digital board revision level
        public const int BIN_PARAM_TAG_INFO_CUSTOM = 0x09; //!< If TAG_INFO_MODE is set to stream mode
                                                           //!< then the requested packets from this
                                                           //!< mask are also sent

        public const int BIN_PARAM_TAG_INFO_POLL_MODE = 0x0a; //!< If set to 1 (default) then tag info events are sent only
                                                              //!< after a playlist command has been completed. If set to 0
                                                              //!< then tag info events are sent after every tag is collected.
                                                              //!< This can drain the reader's performance.
        public const int BIN_PARAM_TAG_SIMULATOR = 0x0c; //!< Switch for turning on/off tag memory simulation
        public const int BIN_PARAM_MODEL_INFO = 0x0D;//!< Read Only Model
        public const int BIN_PARAM_MODEL_NAME = 0x0E;//!< Read Only Model Name
        public const int BIN_PARAM_PRODUCT_REV_STR = 0x0F;//!< Read Only Model Product Revision String
        public const int BIN_PARAM_BOOTLOADER_REV_STR = 0x10;//!< Read Only Model Bootloader Revision String
        public const int BIN_PARAM_CFG_NUM_ANTENNAS = 0x11;//!< Read Only number of Antennas
        public const int BIN_PARAM_DATE_OF_MANUFACTURE = 0x12; //!< Date Of Manufacture
        public const int BIN_PARAM_DCS_SERIAL_NUMBER = 0x13;//!< Read Only Serial Number

        /// <summary>
        /// Per-antenna counters: each statistic gets a block of 16 IDs, e.g. 0xc000 to 0xc00f, with
        /// the next statistic starting at 0xc010.
        /// </summary>
        public const int BIN_PARAM_STAT_PER_ANT = 0xc000; //!< Lower bound of parameter ID for per-antenna read counts

        public const int BIN_PARAM_STAT_IDENTIFICATION_COUNT = 0xc010; //!< Total number of singulations

        public const int BIN_PARAM_STAT_READ_COUNT_SUCCESS = 0xc020; //!< Total number of successful reads (authenticated or not)
        public const int BIN_PARAM_STAT_READ_COUNT_FAIL = 0xc030; //!< Total number of unsuccessful reads

        public const int BIN_PARAM_STAT_WRITE_COUNT_SUCCESS = 0xc040; //!< Total number of successful writes to MEMBANK_USER only!!
        public const int BIN_PARAM_STAT_WRITE_COUNT_FAIL = 0xc050; //!< Total number of unsuccessful writes to MEMBANK_USER only!!

        public const int BIN_PARAM_STAT_LOCK_COUNT_SUCCESS = 0xc060; //!< Total number of successful lock operations
        public const int BIN_PARAM_STAT_LOCK_COUNT_FAIL = 0xc070; //!< Total number of unsuccessful lock operations

        public const int BIN_PARAM_STAT_FWD_PWR_HI_COUNT = 0xc080; //!< Fwd power is above allowed max (event source EVENT_SOURCE_PA)
        public const int BIN_PARAM_STAT_FWD_PWR_LO_COUNT = 0xc090; //!< Fwd power is below allowed min (event source EVENT_SOURCE_PA)

        //!< Tag info mode settings
        public const int TAG_INFO_MODE_STREAM = 0;//!< Tag info data is sent in stream mode
        public const int TAG_INFO_MODE_POLL = 1;//!< Tag info data is sent in poll mode

        /// <summary>
        /// These event counters use single IDs, not 16-wide blocks.
        /// </summary>
        public const int BIN_PARAM_STAT_PA_TEMP_HI_COUNT = 0xc801; //!< PA temp is above critical limit (event source EVENT_SOURCE_PA)       
        public const int BIN_PARAM_STAT_PA_TEMP_CRIT_COUNT = 0xc802; //!< PA temp is above hitemp warning limit (event source EVENT_SOURCE_PA)
        public const int BIN_PARAM_STAT_DATABASE_WARN_COUNT = 0xc803; //!< Database writes failed (database over threshold of failure)
        public const int BIN_PARAM_STAT_DATABASE_ERR_COUNT = 0xc804; //!< Database writes failed (database over threshold of failure)
        public const int BIN_PARAM_STAT_GPI_COUNT = 0xc805; //!<Indicates number of times GPI "trigger" has been asserted

        //RF params
        public const int BIN_PARAM_RESTART_AUTOMATICALLY = 0x10eb; //!< On fatal error, should the reader auto restart

        public const int BIN_PARAM_MONO_PEAK_THRESHOLD_DB = 0x10ec; //!<The threshold for powerup
        public const int BIN_PARAM_STATIC_V_DYNAMIC_THRESH = 0x10ed; //!<The threshold for dynamic algorithm
        public const int BIN_PARAM_AAR_HEIGHT_FT_X_10 = 0x10ee;
        public const int BIN_PARAM_TAG_HEIGHT_FT_X_10 = 0x10ef; //! Height of tag over radar in cm as measured by ?cm array, sonar or event draw-wire
        public const int BIN_PARAM_MONO_OR_COM = 0x10f0;//!< A bit mask of options to control radar - Currently only bit 0 defined
        #endregion

        #region==== Sub Structures ====

        /// <summary>
        /// 0 0x20
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_000_01F = 0x20;
        /// <summary>
        /// 1 0x21
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_020_03F = 0x21;
        /// <summary>
        /// 2 0x22
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_040_05F = 0x22;
        /// <summary>
        /// 3 0x23
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_060_07F = 0x23;
        /// <summary>
        /// 4 0x24
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_080_09F = 0x24;
        /// <summary>
        /// 5 0x25
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_0A0_0BF = 0x25;
        /// <summary>
        /// 6 0x26
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_0C0_0DF = 0x26;
        /// <summary>
        /// 7 0x27
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_0E0_0FF = 0x27;
        /// <summary>
        /// 8 0x28
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_100_11F = 0x28;
        /// <summary>
        /// 9 0x29
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_120_13F = 0x29;
        /// <summary>
        /// 10 0x2a
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_140_15F = 0x2a;
        /// <summary>
        /// 11 0x2b
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_160_17F = 0x2b;
        /// <summary>
        /// 12 0x2c
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_180_19F = 0x2c;
        /// <summary>
        /// 13 0x2d
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_1A0_1BF = 0x2d;
        /// <summary>
        /// 14 0x2e
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_1C0_1DF = 0x2e;
        /// <summary>
        /// 15 0x2f
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_1E0_1FF = 0x2f;
        /// <summary>
        /// 16 0x30
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_200_21F = 0x30;
        /// <summary>
        /// 17 0x31
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_220_23F = 0x31;
        /// <summary>
        /// 18 0x32
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_240_25F = 0x32;
        /// <summary>
        /// 19 0x33
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_260_27F = 0x33;
        /// <summary>
        /// 20 0x34
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_280_29F = 0x34;
        /// <summary>
        /// 21 0x35
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_2A0_2BF = 0x35;
        /// <summary>
        /// 22 0x36
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_2C0_2DF = 0x36;
        /// <summary>
        /// 23 0x37
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_2E0_2FF = 0x37;
        /// <summary>
        /// 24 0x38
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_300_31F = 0x38;
        /// <summary>
        /// 25 0x39
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_320_33F = 0x39;
        /// <summary>
        /// 26 0x3a
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_340_35F = 0x3a;
        /// <summary>
        /// 27 0x3b
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_360_37F = 0x3b;
        /// <summary>
        /// 28 0x3c
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_380_39F = 0x3c;
        /// <summary>
        /// 29 0x3d
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_3A0_3BF = 0x3d;
        /// <summary>
        /// 30 0x3e
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_3C0_3DF = 0x3e;
        /// <summary>
        /// 31 0x3f
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_3E0_3FF = 0x3f;

        /// <summary>
        /// 0 0x40
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_000_01F_ASC = 0x40;
        /// <summary>
        /// 1 0x41
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_020_03F_ASC = 0x41;
        /// <summary>
        /// 2 0x42
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_040_05F_ASC = 0x42;
        /// <summary>
        /// 3 0x43
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_060_07F_ASC = 0x43;
        /// <summary>
        /// 4 0x44
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_080_09F_ASC = 0x44;
        /// <summary>
        /// 5 0x45
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_0A0_0BF_ASC = 0x45;
        /// <summary>
        /// 6 0x46
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_0C0_0DF_ASC = 0x46;
        /// <summary>
        /// 7 0x47
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_0E0_0FF_ASC = 0x47;
        /// <summary>
        /// 8 0x48
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_100_11F_ASC = 0x48;
        /// <summary>
        /// 9 0x49
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_120_13F_ASC = 0x49;
        /// <summary>
        /// 10 0x4a
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_140_15F_ASC = 0x4a;
        /// <summary>
        /// 11 0x4b
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_160_17F_ASC = 0x4b;
        /// <summary>
        /// 12 0x4c
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_180_19F_ASC = 0x4c;
        /// <summary>
        /// 13 0x4d
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_1A0_1BF_ASC = 0x4d;
        /// <summary>
        /// 14 0x4e
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_1C0_1DF_ASC = 0x4e;
        /// <summary>
        /// 15 0x4f
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_1E0_1FF_ASC = 0x4f;
        /// <summary>
        /// 16 0x50
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_200_21F_ASC = 0x50;
        /// <summary>
        /// 17 0x51
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_220_23F_ASC = 0x51;
        /// <summary>
        /// 18 0x52
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_240_25F_ASC = 0x52;
        /// <summary>
        /// 19 0x53
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_260_27F_ASC = 0x53;
        /// <summary>
        /// 20 0x54
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_280_29F_ASC = 0x54;
        /// <summary>
        /// 21 0x55
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_2A0_2BF_ASC = 0x55;
        /// <summary>
        /// 22 0x56
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_2C0_2DF_ASC = 0x56;
        /// <summary>
        /// 23 0x57
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_2E0_2FF_ASC = 0x57;
        /// <summary>
        /// 24 0x58
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_300_31F_ASC = 0x58;
        /// <summary>
        /// 25 0x59
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_320_33F_ASC = 0x59;
        /// <summary>
        /// 26 0x5a
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_340_35F_ASC = 0x5a;
        /// <summary>
        /// 27 0x5b
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_360_37F_ASC = 0x5b;
        /// <summary>
        /// 28 0x5c
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_380_39F_ASC = 0x5c;
        /// <summary>
        /// 29 0x5d
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_3A0_3BF_ASC = 0x5d;
        /// <summary>
        /// 30 0x5e
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_3C0_3DF_ASC = 0x5e;
        /// <summary>
        /// 31 0x5f
        /// </summary>
        public const int BIN_PARAM_PACKET_TYPE_3E0_3FF_ASC = 0x5f;

        //SELECT params
        public const int SELECT_OP_ENABLE = 1;
        /// <summary>
        /// Select slot IDs start here. Slot n uses 0x100 + n.
        /// </summary>
        public const int BIN_PARAM_SELECT_PARAM_MIN = 0x100;
        public const int BIN_PARAM_SELECT_PARAM_MAX = 0x120;


        //INV params
        public const int BIN_PARAM_INV_PARAM_MIN = 0x200;
        public const int BIN_PARAM_INV_PARAM_MAX = 0x220;

        //ACCESS params
        public const int PROT_C1G2 = 0x01;
        public const int PROT_NXP_EAS = 0x02;
        public const int PROT_NXP_PARALLEL_ENCODE = 0x03;
        /// <summary>
        /// Access op IDs span 0x300 to 0x340, a span of 64 matching MAX_ACCESS_OPS.
        /// </summary>
        public const int BIN_PARAM_ACCESS_PARAM_MIN = 0x300;
        public const int BIN_PARAM_ACCESS_PARAM_MAX = 0x340;
        public const int NO_OP = 0;                     //!< No operation
        public const int READ_OP = 1;                   //!< Perform a Read
        public const int WRITE_OP = 2;                  //!< Perform a Write
        public const int KILL_OP = 3;                   //!< Perform a Kill
        public const int LOCK_OP = 4;                   //!< Perform a Lock
        public const int ACCESS_OP = 5;                   //!< Perform a Access
        public const int BLOCKWRITE_OP = 6;                   //!< Perform a BlockWrite
        public const int BLOCKERASE_OP = 7;                   //!< Perform a BlockErase
        public const int BLOCKPERMALOCK_OP = 8;                   //!< Perform a BlockPermalock
        public const int SELECT_OP = 9;                   //!< Perform a Select
        public const int MULTIWORDWRITE_OP = 11;                  //!< Perform a Multiword Write
        public const int AUTHENTICATE_OP = 12;                  //!< Match Items
        public const int READBUFFER_OP = 13;                  //!< Read the access buffer
        public const int UNTRACEABLE_OP = 14;                  //!< perform Untraceable
        public const int CRYPTO10_OP = 15;                  //!< Perform a NxP Crypto10
        public const int NXP_CHANGE_CONFIG_OP = 49;          //!< Perform a NXP changeConfig operation
        public const int NXP_READ_PROTECT_OP = 50;          //!< Perform a NXP ReadProtect operation
        public const int NXP_RESET_READ_PROTECT_OP = 51;    //!< Perform a NXP ResetReadProtect operation
        public const int NXP_CHANGE_EAS_OP = 52;          //!< Perform a NXP ChangeEAS operation
        public const int IMPINJ_QT_OP = 65;                  //!< Perform an Impinj QT (Quite Tag/QuietAccess)
        public const int FUJITSU_CHG_WORD_LOCK_OP = 81;                  //!< Change Word Lock
        public const int FUJITSU_CHG_BLOCK_LOCK_OP = 82;                  //!< Change Block Lock
        public const int FUJITSU_READ_BLOCK_LOCK_OP = 83;                  //!< Read Block Lock
        public const int FUJITSU_CHG_BLOCK_GRP_PWD_OP = 84;                  //!< Change Block Group Password
        public const int FUJITSU_BURST_WRITE_OP = 85;                  //!< Perform Burst Write
        public const int FUJITSU_BURST_ERASE_OP = 86;                  //!< Perform Burst Erase
        public const int MAX_N_WORD16_BLOCKWRITE_DATA = 255;//!< Maximum length of the portion of NGE_AccessOp allocated to
        //!< blockwrite data
        public const int MAX_N_WORD16_BLOCKPERMALOCK_MASK = 255;//!< Maximum length of the portion of NGE_AccessOp allocated to
        //!< blockwrite mask
        public const int MAX_N_WORD32_AUTHENTICATE = 128;   //!< Maximum length of the portion of NGE_AccessOp for the authenticate challenges

        //ACCESS CRITERIA params - currently only supported for Fujitsu
        public const int BIN_PARAM_ACCESS_CRITERIA_MIN = 0x380;
        public const int BIN_PARAM_ACCESS_CRITERIA_MAX = 0x3A0;
        public const int MAX_N_WORD16_ACCESS_CRITERIA_MASK = 255;   //!< Maximum length of the portion of NGE_AccessOp allocated to access criteria mask

        //OLIO params
        public const int BIN_PARAM_OLIO_PARAM_MIN = 0x400;
        public const int BIN_PARAM_OLIO_PARAM_MAX = 0x7ff;

        //REG params
        public const int REG_MAX_NUM_CHANNELS = 127;
        /// <summary>
        /// Channel IDs 0x801 to 0x87f give 127 entries, matching REG_MAX_NUM_CHANNELS.
        /// </summary>
        public const int BIN_PARAM_REG_CHAN_PARAM_MIN = 0x801;
        public const int BIN_PARAM_REG_CHAN_PARAM_MAX = 0x87f;
        public const int BIN_PARAM_REG_ONOFF_TIMING = 0x883;
        public const int BIN_PARAM_REG_LBT_CFG = 0x884;
        public const int BIN_PARAM_REG_HOP_LOGIC = 0x885;
        public const int BIN_PARAM_REG_HOP_PER_OLIO = 0x886;
        public const int BIN_PARAM_POE = 0x887; //power optomization enable

        //FILTER params
        public const int BIN_PARAM_REPORT_ID_FILTER_MIN = 0x1000;
        public const int BIN_PARAM_REPORT_ID_FILTER_MAX = 0x100a;

        //NGE_BINARY_PARAM Constants
        public const int BIN_PARAM_MULTI_ACK_LIMIT = 0x10f0;
        public const int BIN_PARAM_POWER_UP_TIME_US = 0x10f4;
        public const int BIN_PARAM_REG_TX_DEL_INTERVAL = 0x10f3;
        public const int BIN_PARAM_READ_THROTTLE = 0x10f5;
        public const int BIN_PARAM_DYNAMIC_PWR_OPT = 0x10f6; /**< Dynamic Power Optimization */
        /// <summary>
        /// Values for BIN_PARAM_DYNAMIC_PWR_OPT. Each enable applies to one region only.
        /// </summary>
        public const int DYN_POW_DISABLE = 0; /**< Dynamic Power Optimization Mode-Disable */
        public const int DYN_POW_ENABLE_FCC = 1; /**< Dynamic Power Optimization Mode-Enable - FCC ONLY */
        public const int DYN_POW_ENABLE_ETSI = 2; /**< Dynamic Power Optimization Mode-Enable - ETSI ONLY */
        public const int DYN_POW_ENABLE_JAPAN = 3; /**< Dynamic Power Optimization Mode-Enable - JAPAN ONLY */
        public const int BIN_PARAM_SLEEP_AFTER_START = 0x10f7;
        public const int BIN_PARAM_DYNAMIC_INIT_Q = 0x10f8;
        public const int BIN_PARAM_RX_GAIN = 0x10f9;
        public const int BIN_PARAM_DETECT_THRESHOLD = 0x10fa;
        public const int BIN_PARAM_BLOCK_SIZE = 0x10fb;
        public const int BIN_PARAM_CRC_LIMIT = 0x10fc;
        public const int BIN_PARAM_REPORT_RSSI_FILTER = 0x10fd;
        public const int BIN_PARAM_REPORT_LAST_REPORT_FILTER = 0x10ff;

        //BINARY_PARAM Constants
        public const int BIN_PARAM_DUTY_CYCLE = 0x2002;
        //SENSOR params
        public const int BIN_PARAM_SENSOR_PATEMP = 0x2100;
        public const int BIN_PARAM_SENSOR_AMBTEMP = 0x2101;
        public const int BIN_PARAM_SENSOR_FWDPWR = 0x2108;
        public const int BIN_PARAM_SENSOR_REVPWR = 0x2109;
        public const int BIN_PARAM_SENSOR_ACCELEROMETER = 0x2110;

        //DiagTest
        public const int BIN_PARAM_DIAGTEST_MUXBACK = 0x2201;
        public const int BIN_PARAM_DIAGTEST_ECHOCKT = 0x2202;
        public const int BIN_PARAM_DIAGTEST_INTERFERER = 0x2203;

        //GPIO
        public const int BIN_PARAM_GPIO_DIR = 0xd001;//!< Binary parameter for GPIO direction (OUT = 1, IN = 0)
        public const int BIN_PARAM_GPIO_VAL = 0xd002;//!< Binary parameter for GPIO States (ON = 1, OFF = 0)
        public const int BIN_PARAM_GPIO_START = 0xD003; //!< Binary parameter for GPIO Start

        //db event params
        public const int BIN_PARAM_DB_GET_N_TAGS_DELAY = 0xe000; //!< Binary parameter to poll the current number of tags in the database
        public const int BIN_PARAM_DB_STATS = 0xe001; //!< Binary parameter to poll current database stats i.e. tag count, duplicate count, ro conflict count
        public const int BIN_PARAM_DB_UNIQUE_TAG_COUNT = 0xe002; //!< Binary parameter to poll the unique tag count within the last 2 minutes for master olio
        public const int BIN_PARAM_DB_UNIQUE_TAG_COUNT_1ST_OLIO = 0xe003; //!< Binary parameter to poll the unique tag count within the last 2 minutes for olio one
        /// <summary>
        /// Last per-olio unique tag count ID, one per olio after the first: 0xe003 + 1023 - 1 =
        /// 0xe401. It moves if MAX_OLIOS changes.
        /// </summary>
        public const int BIN_PARAM_DB_UNIQUE_TAG_COUNT_LAST_OLIO = BIN_PARAM_DB_UNIQUE_TAG_COUNT_1ST_OLIO + MAX_OLIOS - 1; //!< Binary parameter to poll the unique tag count within the last 2 minutes for olio MAX_OLIOS
        public const int BIN_PARAM_TAGS_READ_SINCE_START = 0xe100; //!< Binary parameter to poll the unique tag count since reader start

        public const int BIN_PARAM_ENG_PARAMS_SA = 0xf002; //!< Binary parameter to configure Smart Action count filter

        /// <summary>
        /// /* binary parameters that can change do to reader customer */
        /// </summary>
        public const int SELECT_CHALLENGE = 2;
        public const int SELECT_NXP_BRAND_ID_ENABLE = 3;//!<NXP Brand ID
        #endregion

    }

    /// <summary>
    /// Stop conditions for one radio run, sent as a single parameter. The cmd field is only set by
    /// the one-argument constructor. Set and Get need that constructor.
    /// </summary>
    public class PerRadioStop
    {
        public uint time;
        public ushort olioLoops;
        public ushort tagCount;
        public byte gpioBitMask;
        public ushort gpio1HoldTime;
        public ushort gpio2HoldTime;

        /// <summary>
        /// Stays null unless the command-interface constructor was used.
        /// </summary>
        INGEApisCommands cmd;

        public PerRadioStop()
        { }

        public PerRadioStop(INGEApisCommands cmd)
        {
            this.cmd = cmd;

        }

        public PerRadioStop(uint time, ushort olioLoops, ushort tagCount, byte gpioBitMask, ushort gpio1HoldTime, ushort gpio2HoldTime)
        {

            this.time = time;
            this.olioLoops = olioLoops;
            this.tagCount = tagCount;
            this.gpioBitMask = gpioBitMask;
            this.gpio1HoldTime = gpio1HoldTime;
            this.gpio2HoldTime = gpio2HoldTime;

        }

        //Per Radio Stop methods
        public void Set(uint time, ushort olioLoops, ushort tagCount, byte gpioBitMask, ushort gpio1HoldTime, ushort gpio2HoldTime)
        {
            // A separate holder is built so this instance's own fields are never changed by Set.
            PerRadioStop prs = new PerRadioStop();

            prs.time = time;
            prs.olioLoops = olioLoops;
            prs.tagCount = tagCount;
            prs.gpioBitMask = gpioBitMask;
            prs.gpio1HoldTime = gpio1HoldTime;
            prs.gpio2HoldTime = gpio2HoldTime;
            try
            {
                // Sends to the single per-radio-stop ID. A non-zero setting disables simultaneous
                // operation, per the constant's note.
                cmd.NGE_setParam(Parameters.BIN_PARAM_PER_RADIO_STOP_PARAM, prs);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }

        }

        public void Set(PerRadioStop perRadioStop)
        {
            try
            {
                cmd.NGE_setParam(Parameters.BIN_PARAM_PER_RADIO_STOP_PARAM, perRadioStop);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }

        }
        public void Get(int olioIndex, PerRadioStop perRadioStop)
        {
            try
            {
                // The request ID is the same for every olioIndex, since the index is not part of
                // it.
                cmd.NGE_getParam(Parameters.BIN_PARAM_PER_RADIO_STOP_PARAM, perRadioStop);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }

    }

    /// <summary>
    /// Post filter defaults to pattern A with the RSSI range filter off.
    /// </summary>
    public class PostFilter
    {
        MATCH_PATTERN m_ePostFilterMatchPattern;

        /// <summary>
        /// Tag pattern A
        /// </summary>
        public TagPatternBase TagPatternA;

        /// <summary>
        /// Tag pattern B
        /// </summary>
        public TagPatternBase TagPatternB;

        /// <summary>
        /// If should use the post filter
        /// </summary>
        bool m_bUseRSSIRangeFilter;

        public PostFilter()
        {
            TagPatternA = new TagPatternBase();
            TagPatternB = new TagPatternBase();
            // Default match mode is pattern A alone.
            m_ePostFilterMatchPattern = MATCH_PATTERN.A;
            m_bUseRSSIRangeFilter = false;
        }

        /// <summary>
        /// Match pattern mode A, B or A_AND_B
        /// </summary>
        public MATCH_PATTERN MatchPattern
        {
            get { return m_ePostFilterMatchPattern; }
            set { m_ePostFilterMatchPattern = value; }
        }

        /// <summary>
        /// If true the post fitler should be applied
        /// </summary>
        public bool UseRSSIRangeFilter
        {
            get { return m_bUseRSSIRangeFilter; }
            set { m_bUseRSSIRangeFilter = value; }
        }
    }
    /// <summary>
    /// Pattern and mask start null with zero bit counts and offset, on the EPC bank.
    /// </summary>
    public class TagPatternBase
    {
        MEMORY_BANK m_eMemoryBank;
        byte[] m_TagPattern;
        uint m_nTagPatternBitCount;
        byte[] m_TagMask;
        uint m_nTagMaskBitCount;
        uint m_nBitOffset;

        /// <summary>
        /// Construcor - no parameters
        /// </summary>
        public TagPatternBase()
        {
            m_eMemoryBank = MEMORY_BANK.MEMORY_BANK_EPC;
            // Null pattern with zero bit count marks "no pattern set".
            m_TagPattern = null;
            m_nTagPatternBitCount = 0;
            m_nBitOffset = 0;
            m_nTagMaskBitCount = 0;
            m_TagMask = null;
        }

        /// <summary>
        /// Memory bank the pattern applies to
        /// </summary>
        public MEMORY_BANK MemoryBank
        {
            get { return m_eMemoryBank; }
            set { m_eMemoryBank = value; }
        }

        /// <summary>
        /// Tag pattern to Match
        /// </summary>
        public byte[] TagPattern
        {
            get { return m_TagPattern; }
            set { m_TagPattern = value; }
        }

        /// <summary>
        /// Bit count of the supplied tag pattern
        /// </summary>
        public uint TagPatternBitCount
        {
            get { return m_nTagPatternBitCount; }
            set { m_nTagPatternBitCount = value; }
        }

        /// <summary>
        /// The mask for the tag pattern
        /// </summary>
        public byte[] TagMask
        {
            get { return m_TagMask; }
            set { m_TagMask = value; }
        }

        /// <summary>
        /// Bit count of the tag mask
        /// </summary>
        public uint TagMaskBitCount
        {
            get { return m_nTagMaskBitCount; }
            set { m_nTagMaskBitCount = value; }
        }

        /// <summary>
        /// Bit offset into bank 
        /// </summary>
        public uint BitOffset
        {
            get { return m_nBitOffset; }
            set { m_nBitOffset = value; }
        }
    }

    public class Read
    {
        public byte membank;
        public ushort wordPointer;
        public byte wordCount;
        public byte wordCountExpected;
    }

    // Read Buffer example
    public class ReadBuffer
    {
        public ushort wordPtr;
        public ushort bitCount;
    }

    public class ReadEventArgs : EventArgs
    {
        private ReadEventData m_ReadEventData;
        public ReadEventArgs(ReadEventData readEventData)
        {
            m_ReadEventData = readEventData;
        }

        public ReadEventData ReadEventData
        {
            get { return m_ReadEventData; }
        }
    }

    public class ReadEventData
    {
        public TagData TagData;

        // Constructor
        public ReadEventData(TagData tagData)
        {
            this.TagData = tagData;
        }
    }

    public class RegLBT
    {
        public byte typeLBT;
        public short thrshldLBT;
        public byte filterBWIdx;
        public byte measurementTime_ms;
    }
    /// <summary>
    /// Regulatory on/off timing in milliseconds, held as ushort, so 0 to 65535 ms.
    /// </summary>
    public class RegOnOff
    {
        public ushort MsMaxOnTime;
        public ushort MsMinOffTime;

        INGEApisCommands cmd;

        public RegOnOff()
        { }

        public RegOnOff(INGEApisCommands cmd)
        {
            this.cmd = cmd;

        }

        public void Set(RegOnOff regOnOff)
        {
            try
            {
                // Sends both timing fields under the one on/off timing ID. Get reads back from the
                // same ID.
                cmd.NGE_setParam(Parameters.BIN_PARAM_REG_ONOFF_TIMING, regOnOff);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }

        public void Get(RegOnOff regOnOff)
        {
            try
            {
                // Fills the supplied object's MsMaxOnTime and MsMinOffTime.
                cmd.NGE_getParam(Parameters.BIN_PARAM_REG_ONOFF_TIMING, regOnOff);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }
    }
    /// <summary>
    /// Region index stored in non-volatile config. Region IDs are not checked here.
    /// </summary>
    public class RegulatorRegion
    {
        public ushort regionIdx;

        INGEApisCommands cmd;

        public RegulatorRegion()
        { }

        public RegulatorRegion(INGEApisCommands cmd)
        {
            this.cmd = cmd;

        }

        public void Set(RegulatorRegion regulatorRegion)
        {
            try
            {
                // Region goes through the NVM calls rather than the runtime parameter calls. The
                // ID is BIN_PARAM_CFG_REBOOT_REGION, marked persistent.
                cmd.NGE_setNVMParam(Parameters.BIN_PARAM_CFG_REBOOT_REGION, regulatorRegion);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }

        public void Set(ushort regionIdx)
        {
            try
            {
                RegulatorRegion regulatorRegion = new RegulatorRegion();

                regulatorRegion.regionIdx = regionIdx;
                // A fresh holder carries the index, so this object's own regionIdx is left
                // unchanged.
                cmd.NGE_setNVMParam(Parameters.BIN_PARAM_CFG_REBOOT_REGION, regulatorRegion);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }
        public void Get(RegulatorRegion regulatorRegion)
        {
            try
            {
                // Read back through the NVM call, to match how Set stores it.
                cmd.NGE_getNVMParam(Parameters.BIN_PARAM_CFG_REBOOT_REGION, regulatorRegion);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }
    }

    /// <summary>
    /// One persistent user word kept in reader non-volatile memory.
    /// </summary>
    public class UserNVM
    {
        public uint value;
        INGEApisCommands cmd;

        public UserNVM()
        { }

        public UserNVM(INGEApisCommands cmd)
        {
            this.cmd = cmd;

        }

        public void Set(uint value)
        {
            try
            {
                // The raw uint is passed instead of a UserNVM holder. Get fills a UserNVM, so the
                // two calls use different argument shapes.
                cmd.NGE_setNVMParam(Parameters.BIN_PARAM_CFG_USER_NVM, value);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }

        public void Get(UserNVM userNVM)
        {
            try
            {
                // Fills the supplied object's value field from non-volatile storage.
                cmd.NGE_getNVMParam(Parameters.BIN_PARAM_CFG_USER_NVM, userNVM);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }
    }

    /// <summary>
    /// Version as four bytes. It is filled by Get through the command interface.
    /// </summary>
    public class ReleaseVersion
    {
        public byte major;
        public byte minor;
        public byte build;
        public byte flag;

        INGEApisCommands cmd;
        public ReleaseVersion(INGEApisCommands cmd)
        {
            this.cmd = cmd;

        }

        public ReleaseVersion()
        {
        }

        public void Get(ReleaseVersion releaseVersion)
        {
            try
            {
                // Fills the passed-in object, which may differ from this instance.
                this.cmd.NGE_getParam(Parameters.BIN_PARAM_REL_VERSION, releaseVersion);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }
    }

    /// <summary>
    /// Last-report filter: Enable, a global or per-olio switch, and a Duration.
    /// </summary>
    public class ReportFilterLastReport
    {
        public byte Enable;
        public byte GlobalOrPerOlio;
        public uint Duration;
    }

    /// <summary>
    /// Report ID filter covering LengthBits of mask starting at StartIdx.
    /// </summary>
    public class ReportFilterID
    {
        public byte Enable;
        public ushort LengthBits;
        public ushort StartIdx;
        /// <summary>
        /// Starts as an empty list so Mask is never null unless assigned null.
        /// </summary>
        public List<byte> Mask = new List<byte>();
    }

    public class ReportFilterRssi
    {
        public byte Enable;
        public byte RSSI_thresholdA;
        public byte RSSI_thresholdB;
        public MATCH_RANGE MatchRange;
    }

    public class RFVersion
    {
        public ushort rfv;

        INGEApisCommands cmd;

        public RFVersion()
        { }

        public RFVersion(INGEApisCommands cmd)
        {
            this.cmd = cmd;

        }

        public void Get(RFVersion rfVer)
        {
            try
            {
                // Fills rfv of the supplied object from the RF board revision parameter.
                cmd.NGE_getParam(Parameters.BIN_PARAM_RFBOARD_VER, rfVer);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }
    }
    public class PixieModelInfo
    {
        public string SerialNumber;
        public string ModelName;
        public uint NumOfAntennas;
        public string RevStr;
        public string ModelInfo;
    }
    public class SelectChallenges
    {
        public byte Enable;
        public byte IncRespLen;
        public byte Immediate;
        public byte CSI;
        public ushort Length;
        /// <summary>
        /// Fixed 512-byte buffer. Length says how much of it is meaningful.
        /// </summary>
        public byte[] Message = new byte[512];
    }
    public class SelectNxpBrandIds
    {
        public byte Enable;
        public ushort BrandID;
    }
    /// <summary>
    /// One select operation. Up to MAX_SELECT_OPS slots, addressed from 0x100.
    /// </summary>
    public class SelectOPs
    {
        public byte Enable;
        public byte Target;
        public byte Action;
        public byte Membank;
        public ushort Pointer;
        public byte Length;
        public ushort Truncate;
        public List<byte> Mask = new List<byte>();

        INGEApisCommands cmd;

        public SelectOPs()
        { }
        public SelectOPs(INGEApisCommands cmd)
        {
            this.cmd = cmd;

        }

        /// <summary>
        /// index is accepted but not stored. The slot is chosen only when Set or Get is called with
        /// an index.
        /// </summary>
        public SelectOPs(uint index, byte Enable, byte Target, byte Action, byte Membank, ushort Pointer, byte Length, ushort Truncate, List<byte> Mask)
        {
            this.Enable = Enable;
            this.Target = Target;
            this.Action = Action;
            this.Membank = Membank;
            this.Pointer = Pointer;
            this.Length = Length;
            this.Truncate = Truncate;
            // Keeps the caller's list reference. A null Mask replaces the empty default list.
            this.Mask = Mask;

        }

        public void Set(uint index, byte Enable, byte Target, byte Action, byte Membank, ushort Pointer, byte Length, ushort Truncate, List<byte> Mask)
        {
            SelectOPs selectOP = new SelectOPs();

            // The reader ID is the base plus the slot index, e.g. index 5 gives 0x100 + 5 = 0x105.
            // Convert.ToUInt16 throws OverflowException for an index above 65535. A sum above
            // 0xFFFF wraps in the ushort cast.
            ushort selectIndex = (ushort)(Parameters.BIN_PARAM_SELECT_PARAM_MIN + Convert.ToUInt16(index));
            selectOP.Enable = Enable;
            selectOP.Target = Target;
            selectOP.Action = Action;
            selectOP.Membank = Membank;
            selectOP.Pointer = Pointer;
            selectOP.Length = Length;
            selectOP.Truncate = Truncate;
            // Stores the caller's list, not a copy, so later changes to it are seen by this
            // holder.
            selectOP.Mask = Mask;
            try
            {
                // Only InvalidUsageException and OperationFailureException are named. Any other
                // exception from the command layer reaches the caller untouched.
                cmd.NGE_setParam(selectIndex, selectOP);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }
        public void Set(uint index, SelectOPs selectOPs)
        {
            // Same slot mapping as the other Set: ID = 0x100 + index, so slot 0 is
            // BIN_PARAM_SELECT_PARAM_MIN itself.
            ushort selectIndex = (ushort)(Parameters.BIN_PARAM_SELECT_PARAM_MIN + Convert.ToUInt16(index));
            try
            {
                cmd.NGE_setParam(selectIndex, selectOPs);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }
        public void Get(uint index, SelectOPs selectOPs)
        {
            // Reads from the same ID that Set writes for this index, so Get and Set must keep one
            // mapping.
            ushort selectIndex = (ushort)(Parameters.BIN_PARAM_SELECT_PARAM_MIN + Convert.ToUInt16(index));
            try
            {
                cmd.NGE_getParam(selectIndex, selectOPs);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }

        }
    }

    /// <summary>
    /// One signed 16-bit sensor reading. The sensor is chosen by an offset from 0x2100.
    /// </summary>
    public class Sensor
    {
        public short Measurement;

        INGEApisCommands Cmd;
        public Sensor() { }
        public Sensor(INGEApisCommands cmd)
        {

            this.Cmd = cmd;
        }

        public void Set(short measurement, ushort which)
        {
            try
            {
                Sensor sensor = new Sensor();

                sensor.Measurement = measurement;
                // The sensor ID is 0x2100 plus which, e.g. which = 1 gives 0x2101 (ambient
                // temperature) and which = 8 gives 0x2108 (forward power).
                Cmd.NGE_setParam((ushort)(Parameters.BIN_PARAM_SENSOR_PATEMP + which), sensor);

            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }

        //New SenSor Param
        public void Set(ushort which, Sensor sensor)
        {
            try
            {
                
                // which is an offset from BIN_PARAM_SENSOR_PATEMP, not a parameter number. Passing
                // a full ID such as 0x2101 would add the base twice.
                Cmd.NGE_setParam((ushort)(Parameters.BIN_PARAM_SENSOR_PATEMP + which), sensor);

            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }

        //SenSor Get parameter
        public void Get(bool isPa, ushort which, Sensor sensor)
        {
            try
            {
                
                // isPa does not change the ID. Only which selects the sensor, as offset from
                // 0x2100.
                Cmd.NGE_getParam((ushort)(Parameters.BIN_PARAM_SENSOR_PATEMP + which), sensor);

            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }

    }

    /// <summary>
    /// Temperature holder whose calls still exchange a Sensor object.
    /// </summary>
    public class Sensortemperature
    {
        public ushort TempValue;
        INGEApisCommands Cmd;
        public Sensortemperature() { }
        public Sensortemperature(INGEApisCommands cmd)
        {
            Cmd = cmd;
        }

        public void Set(ushort measurement, int which)
        {
            try
            {
                Sensor sensor = new Sensor();
                sensor.Measurement = (short)measurement;
                // which is an int here, so a negative value wraps in the ushort cast instead of
                // failing.
                Cmd.NGE_setParam((ushort)(Parameters.BIN_PARAM_SENSOR_PATEMP + which), sensor);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }

        public void Set(ushort which, Sensor sensor)
        {
            try
            {
                // Same offset rule as Sensor: ID = 0x2100 + which.
                Cmd.NGE_setParam((ushort)(Parameters.BIN_PARAM_SENSOR_PATEMP + which), sensor);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }

        public void Get(ushort which, Sensor sensor)
        {
            try
            {
                // Fills the Sensor passed in, not this object's TempValue.
                Cmd.NGE_getParam((ushort)(Parameters.BIN_PARAM_SENSOR_PATEMP + which), sensor);
            }
            catch (InvalidUsageException iu)
            {
                throw iu;
            }
            catch (OperationFailureException of)
            {
                throw of;
            }
        }

    }

    /// <summary>
    /// Plain signed 16-bit value holder for single-value parameters.
    /// </summary>
    public class Value
    {
        public short value;
    }
}
