using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using QSEQ_TestRecord_Schema;

namespace QSEQ_RFpaths_Schema
{
    /// <summary>
    /// Turns the phone's Tx/Rx calibration path answer into the RF paths (QSEQTestRFpath) that the all-path tests run.
    /// </summary>
    public class RFPathHelperFunctions
    {
        /// <summary>
        /// path_type of a Tx path (0 = PRx, 1 = DRx, 2 = Tx).
        /// </summary>
        private const Byte TxPathType = 2;

        /// <summary>
        /// A Filtered_Path_Index slot that holds no path.
        /// </summary>
        private const UInt16 NoPath = UInt16.MaxValue;

        /// <summary>
        /// Copies the engine's answer, a packed FTM_Unified_Tx_Rx_Cal_Path_Info_Response, into the struct.
        /// </summary>
        public void GenTxRxCalPathRspStruct(ref FTM_Unified_Tx_Rx_Cal_Path_Info_Response TxRxRsp, byte[] response_data)
        {
            // The array is pinned so PtrToStructure reads from an address the garbage collector
            // cannot move while the packed struct is copied out.
            GCHandle handle = GCHandle.Alloc(response_data, GCHandleType.Pinned);
            try
            {
                TxRxRsp = (FTM_Unified_Tx_Rx_Cal_Path_Info_Response)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(FTM_Unified_Tx_Rx_Cal_Path_Info_Response));
            }
            finally
            {
                // Freed in finally so the pin is released even when marshalling throws.
                handle.Free();
            }
        }

        /// <summary>
        /// Points per band at the paths of the calibration action and RFM path type (All_Type and All_Path_Type take every one):
        /// a Tx path once with each of its associated Rx paths in Rx0 (alone if it has none), an Rx path (PRx or DRx) alone in Rx0.
        /// </summary>
        public void FilterTxRxCalPaths(TxRxCalibrationAction TxRxCalAction, TxRxRFMPathType RfmPathType, FTM_Unified_Tx_Rx_Cal_Path_Info_Response TxRxRsp, ref Tx_Rx_Cal_Path_Info_Response_Filter_flag PathFilter)
        {
            PathFilter.numberofbands = TxRxRsp.numberofbands;
            PathFilter.band_data = new Tx_Rx_Cal_Path_Info_Band_Data_Filter_flag[TxRxRsp.numberofbands];
            for (int bandIter = 0; bandIter < TxRxRsp.numberofbands; bandIter++)
            {
                List<FTM_Unified_Tx_Rx_Cal_Path_Info_Version0> paths = GetBandPaths(TxRxRsp.band_data[bandIter]);
                List<Filtered_Path_Index> filteredPaths = new List<Filtered_Path_Index>();
                for (int pathIter = 0; pathIter < paths.Count; pathIter++)
                {
                    FTM_Unified_Tx_Rx_Cal_Path_Info_Version0 path = paths[pathIter];
                    bool isTxPath = path.path_type == TxPathType;
                    // A path is skipped when its calibration action differs (unless All_Type),
                    // when only Tx paths are wanted and it is Rx, or when only Rx paths are wanted
                    // and it is Tx.
                    if ((TxRxCalAction != TxRxCalibrationAction.All_Type && path.tx_rx_calaction != (Byte)TxRxCalAction)
                        || (RfmPathType == TxRxRFMPathType.Tx && !isTxPath) || (RfmPathType == TxRxRFMPathType.Rx && isTxPath))
                    {
                        continue;
                    }

                    // Every slot starts as NoPath, so GetXpathPath writes only the slots set below
                    // and leaves the rest null.
                    Filtered_Path_Index filteredPath = new Filtered_Path_Index { Txpath_index = NoPath, Rx0path_index = NoPath, Rx1path_index = NoPath, Rx2path_index = NoPath, Rx3path_index = NoPath };
                    if (isTxPath)
                    {
                        // This is the position in the band's path list, not the phone's pathID;
                        // GetXpathPath indexes paths by it.
                        filteredPath.Txpath_index = (UInt16)pathIter;
                        // Associated Rx paths are given as path IDs. Each ID maps to the position
                        // of the first non-Tx path with that ID, and IDs with no such path are
                        // dropped. Take keeps only the filled entries of the fixed array.
                        List<int> rxPathIndexes = path.associatedRxpaths.Take(path.numberofassociatedRxPaths)
                            .Select(pathID => paths.FindIndex(item => item.pathID == pathID && item.path_type != TxPathType)).Where(index => index >= 0).ToList();
                        // One entry per associated Rx path. A Tx path with Rx path IDs 5 and 7
                        // gives two TRx entries, with Rx0 at the positions of 5 and 7.
                        foreach (int rxPathIndex in rxPathIndexes)
                        {
                            filteredPath.Rx0path_index = (UInt16)rxPathIndex;
                            filteredPaths.Add(filteredPath);
                        }
                        // A Tx path whose Rx IDs all fail to resolve is still kept once, as a
                        // Tx-only entry.
                        if (rxPathIndexes.Count == 0)
                        {
                            filteredPaths.Add(filteredPath);
                        }
                    }
                    else
                    {
                        filteredPath.Rx0path_index = (UInt16)pathIter;
                        filteredPaths.Add(filteredPath);
                    }
                }

                PathFilter.band_data[bandIter].band_subband = TxRxRsp.band_data[bandIter].band_subband;
                // This counts only the first num_of_paths entries, the same list the indexes above
                // point into.
                PathFilter.band_data[bandIter].total_num_of_paths = (UInt16)paths.Count;
                PathFilter.band_data[bandIter].filtered_num_of_paths = (UInt16)filteredPaths.Count;
                PathFilter.band_data[bandIter].filtered_path_info = filteredPaths.ToArray();
            }
        }

        /// <summary>
        /// Adds the technology (named as the test record names it) with its bands and their filtered paths to the RF path object,
        /// creating the object if there is none and replacing the technology if it is there; a technology without bands is left out.
        /// With OutputRawData the whole answer is written as text to outputSequenceFilePath.
        /// </summary>
        public void CreateOrUpdateXpathInfor(string PathTechName, TECHNOLOGY_FAMILY_TYPE Tech, FTM_Unified_Tx_Rx_Cal_Path_Info_Response TxRxRsp,
            Tx_Rx_Cal_Path_Info_Response_Filter_flag PathFilter, bool OutputRawData, string outputSequenceFilePath, ref QSEQTestRFpath PathConfigObj)
        {
            string techName = GetTechName(Tech);
            if (OutputRawData)
            {
                // For example, "Cal" and LTE write "Cal_LTE_RawData.txt". This is written before
                // the object is touched, so a raw file exists even for a technology without bands.
                WriteRawData(Path.Combine(outputSequenceFilePath, PathTechName + "_" + techName + "_RawData.txt"), TxRxRsp, PathFilter);
            }

            if (PathConfigObj == null)
            {
                PathConfigObj = new QSEQTestRFpath();
                PathConfigObj.RFPathConfiguration = new QSEQTestRFpathRFPathConfiguration[] { new QSEQTestRFpathRFPathConfiguration() };
            }
            // Tech is null on a freshly created object.
            List<QSEQTestRFpathRFPathConfigurationTech> techList = (PathConfigObj.RFPathConfiguration[0].Tech ?? new QSEQTestRFpathRFPathConfigurationTech[0]).ToList();
            // Removing by name first makes a repeated call replace the technology, not duplicate
            // it. An answer without bands also removes an earlier entry.
            techList.RemoveAll(item => item.name == techName);
            if (TxRxRsp.numberofbands != 0)
            {
                QSEQTestRFpathRFPathConfigurationTech xpathTech = new QSEQTestRFpathRFPathConfigurationTech();
                xpathTech.name = techName;
                xpathTech.numberofbands = TxRxRsp.numberofbands.ToString();
                xpathTech.Band = new QSEQTestRFpathRFPathConfigurationTechBand[TxRxRsp.numberofbands];
                for (int bandIter = 0; bandIter < TxRxRsp.numberofbands; bandIter++)
                {
                    List<FTM_Unified_Tx_Rx_Cal_Path_Info_Version0> paths = GetBandPaths(TxRxRsp.band_data[bandIter]);
                    // PathFilter must come from FilterTxRxCalPaths on this same TxRxRsp, or its
                    // path positions would point into the wrong list.
                    Tx_Rx_Cal_Path_Info_Band_Data_Filter_flag bandFilter = PathFilter.band_data[bandIter];
                    QSEQTestRFpathRFPathConfigurationTechBand xpathBand = new QSEQTestRFpathRFPathConfigurationTechBand();
                    xpathBand.number = bandFilter.band_subband.band.ToString();
                    xpathBand.band_subband = bandFilter.band_subband.sub_band.ToString();
                    xpathBand.num_of_filtered_paths = bandFilter.filtered_num_of_paths.ToString();
                    xpathBand.Path = bandFilter.filtered_path_info.Take(bandFilter.filtered_num_of_paths).Select(item => GetXpathPath(paths, item)).ToArray();
                    xpathTech.Band[bandIter] = xpathBand;
                }
                techList.Add(xpathTech);
            }
            // A replaced technology moves to the end of the list.
            PathConfigObj.RFPathConfiguration[0].Tech = techList.ToArray();
        }

        /// <summary>
        /// Removes per band an Rx or TRx path that repeats an earlier one of the band on the same RFM devices, signal paths, antenna switch
        /// paths, PLLs and antennas: an Rx path that the phone lists again under another path ID (for another beam or calibration action).
        /// </summary>
        public void FilterDuplicatedRxPaths(ref QSEQTestRFpath PathConfigObj)
        {
            if (PathConfigObj == null || PathConfigObj.RFPathConfiguration == null)
            {
                return;
            }
            // The key leaves out every Path_Index field, so two paths that differ only in pathID
            // match. MeasureType stays in the key, so an Rx path never matches a TRx path.
            var pathFields = typeof(QSEQTestRFpathRFPathConfigurationTechBandPath).GetFields().Where(item => !item.Name.EndsWith("Path_Index")).ToList();
            foreach (QSEQTestRFpathRFPathConfigurationTechBand xpathBand in PathConfigObj.RFPathConfiguration.Where(item => item.Tech != null)
                .SelectMany(item => item.Tech).Where(item => item.Band != null).SelectMany(item => item.Band).Where(item => item.Path != null))
            {
                HashSet<string> rxPaths = new HashSet<string>();
                // Tx paths are always kept. Add returns false on a repeat, so the first occurrence
                // wins. The set is per band, so repeats across bands stay. ToArray runs the lazy
                // filter exactly once.
                xpathBand.Path = xpathBand.Path.Where(item => item.MeasureType == MeasureTypeEnum.Tx || rxPaths.Add(string.Join(",", pathFields.Select(field => field.GetValue(item))))).ToArray();
                // Keeps the count attribute equal to the paths left.
                xpathBand.num_of_filtered_paths = xpathBand.Path.Length.ToString();
            }
        }

        private static List<FTM_Unified_Tx_Rx_Cal_Path_Info_Version0> GetBandPaths(Ftm_Unified_Tx_Rx_Cal_Path_Info_Band_Data bandData)
        {
            // Only the first num_of_paths entries of the fixed-size array hold paths.
            return bandData.path_data.Take(bandData.num_of_paths).Select(item => item.version0).ToList();
        }

        /// <summary>
        /// The test record's TechName name of a technology family.
        /// </summary>
        private static string GetTechName(TECHNOLOGY_FAMILY_TYPE Tech)
        {
            switch (Tech)
            {
                case TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_CDMA:
                    return TechName.CDMA.ToString();
                case TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_WCDMA:
                    return TechName.WCDMA.ToString();
                case TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_GSM:
                    // GSM is recorded under the EDGE name.
                    return TechName.EDGE.ToString();
                case TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_LTE:
                    return TechName.LTE.ToString();
                case TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_TDSCDMA:
                    return TechName.TDSCDMA.ToString();
                case TECHNOLOGY_FAMILY_TYPE.TECHNOLOGY_NR5G_SUB6:
                    return TechName.NRFR1.ToString();
                default:
                    // An unlisted family keeps its enum name, so it is never matched against a
                    // TechName.
                    return Tech.ToString();
            }
        }

        /// <summary>
        /// One .xpath path: Tx alone, Tx with its Rx (TRx) or Rx; the slots without a path stay null.
        /// </summary>
        private static QSEQTestRFpathRFPathConfigurationTechBandPath GetXpathPath(List<FTM_Unified_Tx_Rx_Cal_Path_Info_Version0> paths, Filtered_Path_Index filteredPath)
        {
            QSEQTestRFpathRFPathConfigurationTechBandPath xpathPath = new QSEQTestRFpathRFPathConfigurationTechBandPath();
            UInt16[] rxPathIndexes = { filteredPath.Rx0path_index, filteredPath.Rx1path_index, filteredPath.Rx2path_index, filteredPath.Rx3path_index };
            bool hasRxPath = rxPathIndexes.Any(item => item != NoPath);
            if (filteredPath.Txpath_index != NoPath)
            {
                SetXpathPathFields(xpathPath, "Tx", paths[filteredPath.Txpath_index]);
                // A Tx path is TRx when any Rx slot is filled, and Tx otherwise.
                xpathPath.MeasureType = hasRxPath ? MeasureTypeEnum.TRx : MeasureTypeEnum.Tx;
            }
            else
            {
                xpathPath.MeasureType = MeasureTypeEnum.Rx;
            }
            for (int rxIter = 0; rxIter < rxPathIndexes.Length; rxIter++)
            {
                if (rxPathIndexes[rxIter] != NoPath)
                {
                    // The slot name must match a field prefix: "Rx" + 2 gives "Rx2".
                    SetXpathPathFields(xpathPath, "Rx" + rxIter, paths[rxPathIndexes[rxIter]]);
                }
            }
            return xpathPath;
        }

        /// <summary>
        /// Sets the path index (the phone's path ID), RFM device, signal path, antenna switch path, PLL and antenna of one slot (Tx, Rx0..Rx3).
        /// </summary>
        private static void SetXpathPathFields(QSEQTestRFpathRFPathConfigurationTechBandPath xpathPath, string slot, FTM_Unified_Tx_Rx_Cal_Path_Info_Version0 path)
        {
            string[] fieldNames = { "Path_Index", "_rfmDevice", "_sigPath", "_antennaSwitchPath", "_pllId", "_antennaNumber" };
            object[] values = { path.pathID, path.rfmpath.rfmDevice, path.rfmpath.sigPath, path.rfmpath.antennaSwitchPath, path.rfmpath.pllId, path.antenna_number };
            for (int fieldIter = 0; fieldIter < fieldNames.Length; fieldIter++)
            {
                // The field name is slot plus suffix. For example, "Tx" + "Path_Index" gives
                // "TxPath_Index" and "Rx1" + "_pllId" gives "Rx1_pllId". A name that matches no
                // field makes GetField return null, and SetValue then throws.
                typeof(QSEQTestRFpathRFPathConfigurationTechBandPath).GetField(slot + fieldNames[fieldIter]).SetValue(xpathPath, values[fieldIter].ToString());
            }
        }

        /// <summary>
        /// Writes the phone's answer as text: per band its paths, each with all its fields, and how many passed the filter.
        /// </summary>
        private static void WriteRawData(string rawDataFileName, FTM_Unified_Tx_Rx_Cal_Path_Info_Response TxRxRsp, Tx_Rx_Cal_Path_Info_Response_Filter_flag PathFilter)
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(rawDataFileName));
            // StreamWriter overwrites an earlier raw file of the same name.
            using (StreamWriter rawDataFile = new StreamWriter(rawDataFileName))
            {
                rawDataFile.WriteLine("errorstatus=" + TxRxRsp.errorstatus + " version=" + TxRxRsp.version + " numberofbands=" + TxRxRsp.numberofbands);
                for (int bandIter = 0; bandIter < TxRxRsp.numberofbands; bandIter++)
                {
                    Ftm_Unified_Tx_Rx_Cal_Path_Info_Band_Data bandData = TxRxRsp.band_data[bandIter];
                    rawDataFile.WriteLine("band=" + bandData.band_subband.band + " sub_band=" + bandData.band_subband.sub_band + " startFreqKHz=" + bandData.freq_range.startFreqKHz
                        + " stopFreqKHz=" + bandData.freq_range.stopFreqKHz + " num_of_paths=" + bandData.num_of_paths + " filtered_num_of_paths=" + PathFilter.band_data[bandIter].filtered_num_of_paths);
                    foreach (FTM_Unified_Tx_Rx_Cal_Path_Info_Version0 path in GetBandPaths(bandData))
                    {
                        rawDataFile.WriteLine("  pathID=" + path.pathID + " rfmDevice=" + path.rfmpath.rfmDevice + " sigPath=" + path.rfmpath.sigPath
                            + " antennaSwitchPath=" + path.rfmpath.antennaSwitchPath + " beamId=" + path.rfmpath.beamId + " pllId=" + path.rfmpath.pllId
                            + " associatedRxpaths=" + string.Join(",", path.associatedRxpaths.Take(path.numberofassociatedRxPaths))
                            + " associatedTxpaths=" + string.Join(",", path.associatedTxpaths.Take(path.numberofassociatedTxPaths))
                            + " antenna_number=" + path.antenna_number + " antenna_config_state=" + path.antenna_config_state + " tx_rx_calaction=" + path.tx_rx_calaction
                            + " path_type=" + path.path_type + " signal_pathcapability=" + path.signal_pathcapability);
                    }
                }
            }
        }
    }
}
