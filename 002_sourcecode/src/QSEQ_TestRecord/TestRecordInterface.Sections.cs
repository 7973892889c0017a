/*
 * Walks a tree of sections and flattens it into an ordered list of algorithm segments for one tech
 * sequence and band. SetSection is the hub: it runs a section's abstract loop, then its value
 * loop, then its own segment groups, and both loop methods call back into SetSection for their
 * child sections, so nesting recurses through it. Segment groups come either from inline segments,
 * which SetSegment copies into a Sequence, or from an external sequence XML file, and their
 * AlgorithmSegments are appended to the caller's list in order. Loop state lives in shared fields,
 * and nested value loops read an outer loop's count and current iteration from the dictionaries
 * keyed by loop ID. Every step reports failure by returning false with a message in logOut, and
 * each caller shown stops at the first false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using QSEQ_TestRecord_Schema;
using QSEQ_Sequence_Schema;

namespace QSEQ_TestRecord
{
    public partial class TestRecordInterface
    {
        #region Loop Methods
        /// <summary>
        /// Runs the loop's sections once per loop value. On each pass the conditions temporarily
        /// rewrite segment group IDs in the loop's sections or attribute values in the loaded test
        /// record, the sections are built, and the old values are put back, so the record is as
        /// before once the loop ends. A null loop means there is nothing to do, and the call
        /// succeeds.
        /// </summary>
        private bool SetLoopSections(Loop currentLoop, QSEQTestRecordTestPlanTechSequence currTechSeq, QSEQTestRecordTestPlanTechSequenceBand currBand, ref List<SequenceAlgorithmSegment> algSequenceList, ref string logOut)
        {
            if (currentLoop == null)
            {
                return true;
            }
            if (currentLoop.LoopConditions == null)
            {
                logOut = "Loop ID [" + currentLoop.ID + "] does not have Loop Conditions set.";
                return false;
            }

            // The pass count comes from the first condition only. For a nested condition it is the
            // length of its first value list, e.g. lists [[a,b,c],[d,e,f]] give 3 passes.
            if (currentLoop.LoopConditions[0].NestedLoopValues != null)
            {
                m_loopIDNumValues[currentLoop.ID] = currentLoop.LoopConditions[0].NestedLoopValues.AttributeLoopValues[0].values.Length;
            }
            else
            {
                m_loopIDNumValues[currentLoop.ID] = currentLoop.LoopConditions[0].AttributeLoopValues.values.Length;
            }

            // Lookup list for ApplyToSegmentGroupID conditions, built once before the passes
            // start.
            List<QSEQTestRecordSegmentGroup> currentTestRecordSegGroups = m_testRecordObj.SegmentGroups.ToList();

            for (int iLoop = 0; iLoop < m_loopIDNumValues[currentLoop.ID]; iLoop++)
            {
                // The iteration counter is 0 on the first pass and goes up by one on each later
                // pass. It is removed when the loop finishes, so a loop entered again, for
                // instance inside another loop's pass, restarts from 0.
                if (m_loopIDIteration.ContainsKey(currentLoop.ID))
                {
                    m_loopIDIteration[currentLoop.ID] = m_loopIDIteration[currentLoop.ID] + 1;
                }
                else
                {
                    m_loopIDIteration[currentLoop.ID] = 0;
                }
                // Holds every ID or attribute changed during this pass, with its old value, so the
                // change can be undone after the sections are built.
                List<PreviousValue> previousValues = new List<PreviousValue>();
                foreach (LoopLoopConditions currLoopCond in currentLoop.LoopConditions)
                {
                    List<string> values;
                    int count;
                    // A nested condition holds one value list per iteration of the outer loop
                    // named by iterateOverLoopID and picks the list for that loop's current
                    // iteration. Example: an outer loop on its second pass (iteration 1) selects
                    // AttributeLoopValues[1]. The outer loop must still be running, since its
                    // count and iteration are read from the shared dictionaries.
                    if (currLoopCond.NestedLoopValues != null)
                    {
                        count = currLoopCond.NestedLoopValues.AttributeLoopValues.Length;
                        if (count != m_loopIDNumValues[currLoopCond.NestedLoopValues.iterateOverLoopID])
                        {
                            logOut = "Number of nested attribute loop values do not match in specificed loop index: "
                                + currLoopCond.NestedLoopValues.iterateOverLoopID;
                            return false;
                        }
                        values = currLoopCond.NestedLoopValues.AttributeLoopValues[m_loopIDIteration[currLoopCond.NestedLoopValues.iterateOverLoopID]].values.ToList();
                    }
                    else if (currLoopCond.SegmentGroupIDLoopValues != null
                        && currLoopCond.ReplaceSegmentGroupID != null)
                    {
                        // Segment group ID values are used only when the condition also names the
                        // ID to replace; a condition with neither this pair nor nested values uses
                        // its attribute value list.
                        values = currLoopCond.SegmentGroupIDLoopValues.values.ToList();
                    }
                    else
                    {
                        values = currLoopCond.AttributeLoopValues.values.ToList();
                    }
                    // Every condition, nested or not, must give exactly as many values as the loop
                    // has passes.
                    if (values.Count != m_loopIDNumValues[currentLoop.ID])
                    {
                        logOut = "Number of values do not match in loop conditions.";
                        return false;
                    }
                    // In every section of this loop, the segment group ID equal to the replacement
                    // target is swapped for this pass's value, so SetSection builds a different
                    // group. Sections without that ID are left alone.
                    if (currLoopCond.ReplaceSegmentGroupID != null)
                    {
                        foreach (SectionsSection currentSection in currentLoop.Sections)
                        {
                            List<SectionsSectionSegmentGroupID> segGroupIDs = currentSection.SegmentGroupID.ToList();
                            SectionsSectionSegmentGroupID segGrpID = segGroupIDs.Find(item => item.Value == currLoopCond.ReplaceSegmentGroupID.Value);
                            if (segGrpID != null)
                            {
                                PreviousValue pv = new PreviousValue();
                                pv.valueType = PreviousValueType.SegGrpID;
                                pv.segGrpID = segGrpID;
                                pv.stringValue = segGrpID.Value;
                                previousValues.Add(pv);
                                segGrpID.Value = values[iLoop];
                            }
                        }
                    }
                    else if (currLoopCond.ApplyToSegmentGroupID != null)
                    {
                        // The named attribute is set in every algorithm of every segment of the
                        // target group that has it. Algorithms without the attribute are skipped,
                        // but a missing group is an error.
                        QSEQTestRecordSegmentGroup currSegGroup = currentTestRecordSegGroups.Find(item => item.ID == currLoopCond.ApplyToSegmentGroupID.Value);
                        if (currSegGroup != null)
                        {
                            foreach (QSEQTestRecordSegmentGroupSegment currSegment in currSegGroup.Segments)
                            {
                                foreach (QSEQTestRecordSegmentGroupSegmentAlgorithm currAlgorithm in currSegment.Algorithms)
                                {
                                    List<QSEQTestRecordSegmentGroupSegmentAlgorithmAttribute> algAttributes = currAlgorithm.Attributes.ToList();
                                    QSEQTestRecordSegmentGroupSegmentAlgorithmAttribute attribute = algAttributes.Find(item => item.name == currLoopCond.AttributeName.Value);
                                    if (attribute != null)
                                    {
                                        PreviousValue pv = new PreviousValue();
                                        pv.valueType = PreviousValueType.Attribute;
                                        pv.attribute = attribute;
                                        pv.stringValue = attribute.Value;
                                        previousValues.Add(pv);
                                        attribute.Value = values[iLoop];
                                    }
                                }
                            }
                        }
                        else
                        {
                            logOut = "Could not find SegmentGroup with ID=\"" + currLoopCond.ApplyToSegmentGroupID.Value + "\""
                                + " to apply loop values to in loaded XML, please check that it exists.";
                            return false;
                        }
                    }
                } //foreach (LoopLoopConditions currLoopCond in currentLoop.LoopConditions)

                //
                // Set Actual Sections
                //
                foreach (var section in currentLoop.Sections)
                {
                    // Each section goes through SetSection, which can itself start nested loops
                    // that read this loop's current iteration.
                    if (SetSection(section, currTechSeq, currBand, ref algSequenceList, ref logOut) == false)
                    {
                        return false;
                    }
                }

                //Reset attributes for next loop iteration
                foreach (PreviousValue pv in previousValues)
                {
                    // Puts back the old values recorded in this pass, so the next pass starts from
                    // the original IDs and attributes.
                    if (pv.valueType == PreviousValueType.Attribute)
                    {
                        pv.attribute.Value = pv.stringValue;
                    }
                    else
                    {
                        pv.segGrpID.Value = pv.stringValue;
                    }
                }
            }

            // Dropping both entries resets the loop for its next use, and its ID is no longer
            // available to nested conditions.
            m_loopIDNumValues.Remove(currentLoop.ID);
            m_loopIDIteration.Remove(currentLoop.ID);

            return true;
        }

        /// <summary>
        /// Builds the handover sections once per handover value, and after each one the measure
        /// sections: once if the band has no measure abstracts, or once per value of the measure
        /// abstract chosen for that handover. If m_handoverAbstractValue is empty, nothing is built
        /// and the call succeeds. The handover and measure counters are fields, not locals, so they
        /// stay visible to the rest of the class while sections are built, and both are left at 0
        /// afterwards.
        /// </summary>
        private bool SetAbstractLoop(SectionsSectionAbstractLoop currAbstractLoop, QSEQTestRecordTestPlanTechSequence currTechSeq, QSEQTestRecordTestPlanTechSequenceBand currBand,ref List<SequenceAlgorithmSegment> algSequenceList, ref string logOut)
        {
            m_handoverIter = 0;
            while (m_handoverIter < m_handoverAbstractValue.Count)
            {
                //
                // Set Handover Sections
                //
                foreach(var section in currAbstractLoop.HandoverAbstractSection.Sections)
                {
                    if (SetSection(section, currTechSeq, currBand, ref algSequenceList, ref logOut) == false)
                    {
                        return false;
                    }
                }

                //
                // Set Measure Sections
                //
                if (currBand.AbstractConfig.MeasureAbstract.Length == 0)
                {
                    foreach (var section in currAbstractLoop.MeasureAbstractSection.Sections)
                    {
                        if (SetSection(section, currTechSeq, currBand, ref algSequenceList, ref logOut) == false)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // With exactly one measure abstract, it is used for every handover. With
                    // several, the handover's useMeasureAbstractIndex picks one, and if that is
                    // blank the handover's position picks it. Example: three measure abstracts and
                    // three handovers with blank indexes pair 0-0, 1-1 and 2-2; an index of "2"
                    // picks the third, and "3" fails.
                    int measureIndex = 0;
                    if(currBand.AbstractConfig.MeasureAbstract.Length != 1)
                    {
                        if(m_handoverAbstractValue[m_handoverIter].useMeasureAbstractIndex.value != "")
                        {
                            // A non-numeric index makes Convert.ToInt32 throw, and the exception
                            // is not caught here.
                            int absIndex = Convert.ToInt32(m_handoverAbstractValue[m_handoverIter].useMeasureAbstractIndex.value);
                            if (absIndex >= currBand.AbstractConfig.MeasureAbstract.Length)
                            {
                                logOut = "The requested value in the handoverAbstract attribute useMeasureAbstractIndex is larger than the number of available measureAbtracts.";
                                return false;
                            }
                            measureIndex = absIndex;
                        }
                        else
                        {
                            if (currBand.AbstractConfig.MeasureAbstract.Length != m_handoverAbstractValue.Count)
                            {
                                logOut = "The number of measureAbstracts must equal the number of Handover list items.";
                                return false;
                            }
                            measureIndex = m_handoverIter;
                        }
                    }
                    // The chosen abstract is expanded into its list of values, passing
                    // m_bComparePrevoius along. The measure sections are then built once per
                    // value.
                    m_measureAbstractValue = currBand.AbstractConfig.MeasureAbstract[measureIndex].ToListValues(m_bComparePrevoius); 
                    m_measureIter = 0;
                    while (m_measureIter < m_measureAbstractValue.Count)
                    {
                        foreach (var section in currAbstractLoop.MeasureAbstractSection.Sections)
                        {
                            if (SetSection(section, currTechSeq, currBand, ref algSequenceList, ref logOut) == false)
                            {
                                return false;
                            }
                        }
                        m_measureIter++;
                    }
                    m_measureIter = 0;
                }
                m_handoverIter++;
            }
            m_handoverIter = 0;
            return true;
        }
        #endregion Loop Methods 

        #region Section Methods
        /// <summary>
        /// Handles one section in a fixed order: abstract loop, then value loop, then the section's
        /// own segment groups, so loop output comes before those groups in algSequenceList. A
        /// section may carry any mix of the three; with none it adds nothing and succeeds.
        /// </summary>
        private bool SetSection(SectionsSection currentSection, QSEQTestRecordTestPlanTechSequence currTechSeq, QSEQTestRecordTestPlanTechSequenceBand currBand, ref List<SequenceAlgorithmSegment> algSequenceList, ref string logOut)
        {
            //
            // Handle Loop and Abstract Loop Sections
            //
            if (currentSection.AbstractLoop != null)
            {
                if (SetAbstractLoop(currentSection.AbstractLoop, currTechSeq, currBand, ref algSequenceList, ref logOut) == false)
                {
                    return false;
                }
            }
            if (currentSection.Loop != null)
            {
                if (SetLoopSections(currentSection.Loop, currTechSeq, currBand, ref algSequenceList, ref logOut) == false)
                {
                    return false;
                }
            }
            //
            // Handle Set Actual SegmentGroup ID
            //
            if (currentSection.SegmentGroupID != null)
            {
                // The groups are emitted repeat count plus one times because the loop test is <=.
                // For example, a repeat count of 2 appends them three times, and 0 appends them
                // once.
                int SectionItr = GetRepeatCount<SectionsSection>(currentSection);
                m_repeatSectionIter = 0;
                while (m_repeatSectionIter <= SectionItr)
                {
                    if (SetSegmentGroup(currentSection.SegmentGroupID, currTechSeq, ref algSequenceList, ref logOut) == false)
                    {
                        return false;
                    }
                    m_repeatSectionIter++;
                }
                m_repeatSectionIter = 0;
            }
            return true;
        }
        #endregion Section Methods 

        #region SegmentGroup Methods
        /// <summary>
        /// Appends, in list order, the algorithm segments of each enabled segment group ID whose
        /// test-mode condition holds. Each ID is looked up in the loaded test record. An unknown ID
        /// fails, while a group with neither inline segments nor a sequence file is skipped.
        /// </summary>
        private bool SetSegmentGroup(SectionsSectionSegmentGroupID[] currSegGroupIDs, QSEQTestRecordTestPlanTechSequence currTechSeq, ref List<SequenceAlgorithmSegment> algSequenceList, ref string logOut)
        {
            Sequence combinedSeqObj = new Sequence(); 
            foreach (SectionsSectionSegmentGroupID currentSegGroupID in currSegGroupIDs)
            {
                // Disabled IDs are skipped. So are IDs with a whenTestMode set
                // (whenTestModeSpecified true, the XmlSerializer flag for an optional value) that
                // differs from the tech sequence's test mode.
                if (currentSegGroupID.enabled == false)
                {
                    continue;
                }
                //
                // Skip if whenTestModeSpecified exists and doesn't match test_mode.
                //
                if (currentSegGroupID.whenTestModeSpecified && (currentSegGroupID.whenTestMode != currTechSeq.testMode))
                {
                    continue;
                }

                //
                // Find the section group obj from the input.
                //
                List<QSEQTestRecordSegmentGroup> segGroups = m_testRecordObj.SegmentGroups.ToList();
                // Find returns the first group with this ID, so if the record has duplicate IDs
                // only the first is used.
                QSEQTestRecordSegmentGroup currSegGroup = segGroups.Find(item => item.ID == currentSegGroupID.Value);
                if (currSegGroup == null)
                {
                    logOut = "Cannot find SegmentGroup with ID [" + currentSegGroupID.Value + "].";
                    return false;
                }

                //
                // Copy input to output object.
                //
                if (currentSegGroupID.Value == currSegGroup.ID)
                {
                    // Inline segments take precedence over a sequence file when a group has both.
                    if (currSegGroup.Segments != null)
                    {
                        if (SetSegment(currSegGroup, currTechSeq, out combinedSeqObj, ref logOut) == false)
                        {
                            return false;
                        }
                    }
                    else if (currSegGroup.SequenceXmlFileName != null)
                    {
                        if (SetSequenceXmlFileName(currSegGroup.SequenceXmlFileName, out combinedSeqObj, ref logOut) == false)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        continue;
                    }
                    // Either branch has replaced combinedSeqObj through its out parameter, so this
                    // copies the new group's segments rather than the empty initial Sequence.
                    for (int i = 0; i < combinedSeqObj.AlgorithmSegment.Length; i++)
                    {
                        algSequenceList.Add(combinedSeqObj.AlgorithmSegment[i]);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Loads a whole Sequence from an XML file with XmlSerializer. Only names containing ":\"
        /// (as in a drive path) or a double backslash (as in a UNC path) are accepted; any other
        /// name appends an error to logOut instead of replacing it. Any exception from opening or
        /// parsing the file is caught and reported, leaving currSeqObj as an empty Sequence.
        /// </summary>
        private bool SetSequenceXmlFileName(QSEQTestRecordSegmentGroupSequenceXmlFileName currentSeqXmlFile, out Sequence currSeqObj, ref string logOut)
        {
            currSeqObj = new Sequence();
            try
            {
                string inputPath;
                if (currentSeqXmlFile.Value.Contains(":\\") || currentSeqXmlFile.Value.Contains("\\\\"))
                {
                    inputPath = currentSeqXmlFile.Value;
                }
                else
                {
                    logOut += "Error: Sequence XML File names must be absolute paths.\n";
                    return false;
                }

                XmlSerializer deserializer = new XmlSerializer(typeof(Sequence));
                using FileStream fsSource = new FileStream(inputPath, FileMode.Open, FileAccess.Read);
                XmlReader xmlReader = XmlReader.Create(fsSource);
                    
                currSeqObj = (Sequence)deserializer.Deserialize(xmlReader);
                fsSource.Close();
                return true;
            }
            catch(Exception e)
            {
                logOut = "Alg Seg Serialize Error: " + e;
                return false;
            }
        }

        /// <summary>
        /// Turns a segment group's inline segments into a Sequence. Each input segment fills the
        /// output segment at the same index, and each algorithm is written out repeat count plus
        /// one times. Attributes are copied with dynamic overrides, disabled ones are dropped, and
        /// a time profile is optionally applied per segment. A final pass prunes segments whose
        /// first algorithm carries a single duration or SET_VALUE init attribute.
        /// </summary>
        private bool SetSegment(QSEQTestRecordSegmentGroup currentSegGroup, QSEQTestRecordTestPlanTechSequence currTechSeq, out Sequence currSeqObj, ref string logOut)
        {
            // The indexing below requires the object made here to already hold one
            // AlgorithmSegment per input segment, a DeviceGroup[0] with a slot for every repeated
            // algorithm, and an Attribute slot for every input attribute.
            InitializeSequenceObject(currentSegGroup, out currSeqObj);
            for (int segmentIt = 0; segmentIt < currentSegGroup.Segments.Length; segmentIt++)
            {
                QSEQTestRecordSegmentGroupSegment currentSegment = currentSegGroup.Segments[segmentIt];
                currSeqObj.AlgorithmSegment[segmentIt].name = currentSegment.name;

                // algoIt is the output slot and is not reset between algorithms, so repeats shift
                // later algorithms along. Example: algorithm A with repeat count 1 and B with 0
                // fill slots 0 and 1 with A and slot 2 with B.
                for (int i = 0, algoIt = 0; i < currentSegment.Algorithms.Length; i++)
                {
                    QSEQTestRecordSegmentGroupSegmentAlgorithm currentAlgorithm = currentSegment.Algorithms[i];
                    int repeats = this.GetRepeatCount<QSEQTestRecordSegmentGroupSegmentAlgorithm>(currentAlgorithm);
                    m_repeatAlgoIter = 0;
                    //
                    // Configurable Algorithms
                    //
                    while (m_repeatAlgoIter <= repeats)
                    {
                        SequenceAlgorithmSegmentDeviceGroupAlgorithm currSeqAlg = currSeqObj.AlgorithmSegment[segmentIt].DeviceGroup[0].Algorithm[algoIt];
                        // Inserts the test mode's text after the QSEQ_ALGORITHM_TALVAVAN_ prefix.
                        // For example, with a test mode whose ToString is M,
                        // QSEQ_ALGORITHM_TALVAVAN_X becomes QSEQ_ALGORITHM_TALVAVAN_M_X. Names
                        // without that text are copied unchanged.
                        currSeqAlg.name = currentAlgorithm.name.Replace("QSEQ_ALGORITHM_TALVAVAN_", "QSEQ_ALGORITHM_TALVAVAN_" + currTechSeq.testMode.ToString() + "_");
                        // GetDynamicAttributeInfo fills this with attribute-index-to-value
                        // overrides for each repeat. An index found here takes precedence over the
                        // attribute's own value.
                        Dictionary<int, string> dynamicIndexToValue = new Dictionary<int, string>();
                        if (GetDynamicAttributeInfo(currTechSeq, currentAlgorithm, ref dynamicIndexToValue, ref logOut) == false)
                        {
                            return false;
                        }
                        //
                        // Configure Attributes
                        //
                        List<int> invalidIndex = new List<int>();
                        // Output attribute j matches input attribute j, so the disabled indexes
                        // collected here still line up with the output array until they are
                        // removed.
                        for (int j = 0; j < currentAlgorithm.Attributes.Length; j++)
                        {
                            QSEQTestRecordSegmentGroupSegmentAlgorithmAttribute currentAttribute = currentAlgorithm.Attributes[j];
                            SequenceAlgorithmSegmentDeviceGroupAlgorithmAttribute currSetAttribute = currSeqAlg.Attribute[j];
                            if (currentAttribute.enabled)
                            {
                                currSetAttribute.name = currentAttribute.name;
                                string value;
                                if (dynamicIndexToValue.TryGetValue(j, out value))
                                {
                                    currSetAttribute.Value = value;
                                }
                                else
                                {
                                    currSetAttribute.Value = currentAttribute.Value;
                                }
                            }
                            else
                            {
                                invalidIndex.Add(j);
                            }
                        }
                        if (invalidIndex.Count > 0)
                        {
                            // Removing from the highest index down keeps the remaining indexes
                            // valid. Example: with five attributes and 1 and 3 disabled, removing
                            // 3 and then 1 leaves the original 0, 2 and 4.
                            foreach (int index in invalidIndex.OrderByDescending(a => a).ToList())
                            {
                                List<SequenceAlgorithmSegmentDeviceGroupAlgorithmAttribute> tempAttributeList = currSeqAlg.Attribute.ToList();
                                tempAttributeList.RemoveAt(index);
                                currSeqAlg.Attribute = tempAttributeList.ToArray();
                            }
                        }
                        algoIt++;
                        m_repeatAlgoIter++;
                    } 
                    m_repeatAlgoIter = 0;
                }
                // When a time profile file is in use, the segment's finished algorithms go to
                // SetTimeProfile once all its repeats are written.
                if (m_useTimeProfileFile == true)
                {
                    if (SetTimeProfile(currSeqObj.AlgorithmSegment[segmentIt].DeviceGroup[0].Algorithm, ref logOut) == false)
                    {
                        return false;
                    }
                }
            }

            // foreach evaluated currSeqObj.AlgorithmSegment once, so it keeps walking the original
            // array. Each pass, however, rebuilds the list from the current, already pruned array,
            // so removals add up across passes.
            foreach(SequenceAlgorithmSegment algSeg in currSeqObj.AlgorithmSegment)
            {
                // Only the first algorithm of each segment is checked, and only when it has
                // exactly one attribute left after the disabled ones were removed.
                SequenceAlgorithmSegmentDeviceGroupAlgorithm alg =algSeg.DeviceGroup[0].Algorithm[0];
                if(alg.Attribute.Count() == 1)
                {
                    List<SequenceAlgorithmSegment> algSegList= currSeqObj.AlgorithmSegment.ToList();
                    if (alg.Attribute.ToList().Find(item => item.name.Contains(g_SegmentDuration_ms)) != null)
                    {
                        // A single segment-duration attribute drops this segment. When
                        // m_isAllPathSupportedOnCurrentBand is true and m_bComparePrevoius is
                        // false, it empties the whole sequence instead.
                        if ((m_isAllPathSupportedOnCurrentBand) && (!m_bComparePrevoius))
                        {
                            algSegList.Clear();
                        }
                        else
                        {
                            algSegList.Remove(algSeg);
                        }
                    }
                    else if (alg.Attribute.ToList().Find(item => item.name.Contains(g_Init_mode))!=null)
                    {
                        // An init-mode attribute drops the segment only when its value is exactly
                        // SET_VALUE; any other value keeps it.
                        if (alg.Attribute.ToList().Find(item => item.name.Contains(g_Init_mode)).Value.Equals("SET_VALUE"))
                        {
                            algSegList.Remove(algSeg);
                        }
                    }
                    currSeqObj.AlgorithmSegment = algSegList.ToArray();
                }
            }

            return true;
        }
        #endregion SegmentGroup Methods 
    }
}
