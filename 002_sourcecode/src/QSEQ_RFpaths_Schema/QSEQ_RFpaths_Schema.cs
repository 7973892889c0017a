using System;
using System.Runtime.InteropServices;
namespace QSEQ_RFpaths_Schema
{
    /// <remarks/>
  
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    public enum MeasureTypeEnum {

        /// <remarks/>
        Rx,

        /// <remarks/>
        Tx,

        /// <remarks/>
        TRx,
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FTM_Band
    {
        public UInt16 band;
        public Byte sub_band;
    };
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Ftm_band_subband_freq_range
    {
        public UInt32 startFreqKHz;
        public UInt32 stopFreqKHz;
    };
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RFM_Path_Type_v1
    {
        public UInt16 rfmDevice;
        public UInt16 sigPath;
        public UInt16 antennaSwitchPath;
        public UInt16 beamId;
        public UInt16 pllId;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Test
    {
        public UInt16 a;
        public UInt16 B;
        public UInt32 A3;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Test1
    {
        public UInt16 rfm_path_idx;  /* RFM path index from the rf_platform_rf_paths_data table, will be set 
                                    also in lookup table once look up entry is created*/                                
                                  /* Bandwidth can be extended to existing bands also */
        public UInt16 valid_bw_cnt;   /* Number of valid bandwidths parsed from valid bw bit mask */
        public UInt32 bw_bitmask;    /* valid bw bit mask, combination of UINT32 untill max 26 Bandwidths supported by QMI NAS */
        public UInt16 valid_xfmr_bw_cnt;   /* Number of valid transformer bandwidths supplied */
        public UInt32 xfmr_bw_bitmask;   /* Transformer objects active in this path in each cal-scenario */
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FTM_Unified_Tx_Rx_Cal_Path_Info_Version0
    {
        /* pathID is a unique number identifier for a unique RFM path used for cal.  
           For a given set of rfmDevice, sigPath, pllid, beamID and antennaSwitchPath*/
        public UInt16 pathID;

        public RFM_Path_Type_v1 rfmpath;

        /* RFM path RX associated paths for XPT */
        public Byte numberofassociatedRxPaths;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] associatedRxpaths;

        public Byte numberofassociatedTxPaths;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] associatedTxpaths;

        /* Antenna zero, one , two (optional) or three (optional) */
        public Byte antenna_number;
        /* Antenna antenna confogirable state defines whether this path is controlled using
           FTM RFM Configure Device (0xFE) command or it can be routed using TRM request when complaining with 
           shared subsystem */
        public Byte antenna_config_state;
        public Byte tx_rx_calaction;
        /* Primary RX path , Diversity RX path or TX RF path */
        public Byte path_type;
        public UInt32 signal_pathcapability; /* From enum ftm_rfmtype_signalpath_capability */

    };


    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct FTM_Unified_Tx_Rx_Cal_Path_Info_Version_Response
    {
        [FieldOffset(0)]
        public FTM_Unified_Tx_Rx_Cal_Path_Info_Version0 version0;
    };


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Ftm_Unified_Tx_Rx_Cal_Path_Info_Band_Data
    {

        public FTM_Band band_subband;
        public Ftm_band_subband_freq_range freq_range;
        /* The number of path data to follow. This number is proportional to the number of the uniquely 
        identified paths across the list. */
        public UInt16 num_of_paths;
        /*array of path information */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
        public FTM_Unified_Tx_Rx_Cal_Path_Info_Version_Response[] path_data;
    };


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FTM_Unified_Tx_Rx_Cal_Path_Info_Response
    {
        public UInt32 errorstatus;
        public UInt32 version;
        public UInt16 numberofbands;

        /* Array containing path_info for precific LTE bands. */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 62)]
        public Ftm_Unified_Tx_Rx_Cal_Path_Info_Band_Data[] band_data;
 
    };

    public enum ConnMode
    {
        QPHONEMS = 0,
        QPST = 1,
        QUTS = 2,

    }

    public enum TxRxCalibrationAction
    {
		Characterization = 0,  /* Run Characterization only */
        Calibration = 1,  /* Run Calibration only. */
        Offset_Calibration = 2,   /* Run Offset Calibration only */
        All_Type = 3        /* Characterization & Calibration & Offset Calibration. */
    };

    public enum TxRxRFMPathType
    {
        Rx = 0,
        Tx = 1,
        All_Path_Type = 2  /* Tx, Rx & Diversity */
    };

    public enum TxRxTechnology
    {
        CDMA = 0,
        WCDMA = 1,
        EDGE = 2,
        LTE = 3,
        TDSCDMA = 4,
        NRFR1 = 5,
        ALL_TECH =6
    };

    public enum TechMode
    {
        EDGE = 0,
        CDMA = 1,
        TDSCDMA = 2,
        WCDMA = 3,
        LTE = 4,
        NR5GSUB6 = 5,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FTM_Rf_Test_Property_Data_Type
    {
        public UInt32 type;
        public Int64 value;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FTM_Rf_Test_Property_Data_Bulk
    {
        public UInt32 num_properties;
        public FTM_Rf_Test_Property_Data_Type[] properties;
        public IntPtr p_properties;
    };

    public enum TECHNOLOGY_FAMILY_TYPE
    {
        TECHNOLOGY_CDMA, /* CDMA1x technology type */
        TECHNOLOGY_WCDMA, /* WCDMA technology type */
        TECHNOLOGY_GSM, /* GSM technology type */
        TECHNOLOGY_BLUETOOTH, /* Bluetooth technology type */
        TECHNOLOGY_MEDIAFLO, /* MediaFLO technology type */
        TECHNOLOGY_DVBH,  /* DVBH technology type */
        TECHNOLOGY_ANALOG, /* Analog mode */
        TECHNOLOGY_GPS, /* GNSS:GPS/GLONASS/QZSS/SBAS/BDS/GALILEO mode */
        TECHNOLOGY_ISDBT, /* ISDBT technology type */
        TECHNOLOGY_1xEVDO, /* EVDO technology type */
        TECHNOLOGY_LTE, /* LTE technology type */
        TECHNOLOGY_TDSCDMA, /* TDCSDMA technology type */
        TECHNOLOGY_WLAN, /* WLAN technology type */
        TECHNOLOGY_NFC, /* NFC technology type */
        TECHNOLOGY_MULTIMEDIA, /* Multimedia technology type */
        TECHNOLOGY_FM_RADIO, /* FM Radio technology type */
        TECHNOLOGY_WIGIG, /* WiGig technology type */
        TECHNOLOGY_NR5G_MMW, /* NR5G mm wave technology type */
        TECHNOLOGY_NR5G_SUB6, /* NR5G Sub 6 GHz technology type */
        TECHNOLOGY_TYPE_MAX /* MAX should be last entry */
    }
    public struct Tx_Rx_Cal_Path_Info_Band_Data_Filter_flag
    {

        public FTM_Band band_subband;
        /* The number of total available path in the band. */
        public UInt16 total_num_of_paths;
        /* The number of path objects we load pointers into */
        public UInt16 filtered_num_of_paths;
        /* Pointers into apths in array */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
        public Filtered_Path_Index[] filtered_path_info;
    };

    public struct Tx_Rx_Cal_Path_Info_Response_Filter_flag
    {
        public UInt16 numberofbands;
        /* Array containing path_info for precific LTE bands. */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 56)]
        public Tx_Rx_Cal_Path_Info_Band_Data_Filter_flag[] band_data;
    };

    public struct Filtered_Path_Index
    {
        public UInt16 Txpath_index;
        public UInt16 Rx0path_index;
        public UInt16 Rx1path_index;
        public UInt16 Rx2path_index;
        public UInt16 Rx3path_index;
    };
}
