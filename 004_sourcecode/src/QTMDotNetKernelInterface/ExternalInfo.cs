using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RALNOZA.QTMInterface;

namespace RALNOZA.QTMDotNetKernelInterface
{
    /// <summary>
    /// ExternalInfo class
    /// </summary>
    internal class ExternalInfo
    {
        /// <summary>
        /// Only static members are used, so the constructor is private to stop instances being
        /// created.
        /// </summary>
        private ExternalInfo()
        { }
        /// <summary>
        /// parser function that parses a CSV file
        /// </summary>
        /// <param name="fullCSVFileName">input csv file name</param>
        /// <returns>a list, containing string arrays, each string array is a row in the csv file divided up 
        /// to its values</returns>
        public static List<string[]> parseCSV(string fullCSVFileName)
        {           
            List<string[]> parsedData = new List<string[]>();
            try
            {
                using (TextReader readTextFile = new StreamReader(fullCSVFileName))//open csv file
                {
                    string line;
                    while ((line = readTextFile.ReadLine()) != null)//parse one line at a time
                    {
                        // Each comma starts a new field with no quote handling, so "a,,b" gives
                        // three entries with the middle one empty, and an empty line gives a
                        // single empty entry.
                        string[] parsedLine = line.Split(',');
                        parsedData.Add(parsedLine);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the inner message survives the rethrow; the original exception type and
                // stack trace are dropped, so callers can only tell failures apart by message
                // text.
                throw (new Exception("parseCSV failed, " + ex.Message));
            }
            return parsedData;
        }

        /// <summary>
        /// GetLimit functionality checks that a limit has been pulled from a CSV file and can be parsed into a double
        /// If the stored limit cannot be parsed to a double, an exception is thrown
        /// </summary>
        /// <param name="limit">input limit that could either be a high or low limit</param>
        /// <returns>returns limit if it can be parsed into a double or throws an exception if not</returns>
        private static string GetLimit(string limit)
        {
            double limitDouble;
            if (double.TryParse(limit, out limitDouble))//only store numerical values as limits in ParamResult limits
            {
                // The trimmed input string is returned unchanged rather than the parsed double, so
                // "1e3" stays "1e3" in the limit list.
                return limit;
            }
            else
            {
                throw (new Exception("Limit " + limit + " is invalid, "));
            }
        }

        /// <summary>
        /// The GetParameterList function returns an object which stores a number of ParamValues
        /// A condition is set up to ensure that test number and test name is matched to a row in the CSV file
        /// The way the ParamValue stores the low and high limits is convoluted
        /// </summary>
        /// <param name="testName">Test name, recieved from QTM</param>
        /// <param name="userDefinedTestName">UserDefined test name, recieved from QTM</param>
        /// <param name="parsedData">the parsedData list constructed from parseCSV</param>
        /// <returns>returns an ArrayList filled with parameterValue objects</returns>
        private static ArrayList GetParameterList(string testName, string userDefinedTestName, List<string[]> parsedData)
        {
            try
            {
                ArrayList parameterList = new ArrayList();
                foreach (string[] thisRow in parsedData)
                {
                    // Columns are 0 test name, 1 user-defined name, 2 parameter name, 3 low limit,
                    // 4 high limit. Matching is case-sensitive after trimming both sides. The &&
                    // stops at column 0, so a short row only throws here when its first field
                    // matches testName.
                    if (thisRow[0].ToString().Trim() == testName.Trim() && thisRow[1].ToString().Trim() == userDefinedTestName.Trim())
                    {
                        ParamValue parameterRow = new ParamValue();
                        ArrayList tempLimitList = new ArrayList();
                        tempLimitList.Add(GetLimit(thisRow[3].ToString().Trim()));
                        parameterRow.LL = (ArrayList)tempLimitList.Clone();//clone is important, otherwise the low and upper limit lists would share the same instance
                        // The list is cleared only after LL has its own clone; clearing first
                        // would leave LL empty.
                        tempLimitList.Clear();
                        tempLimitList.Add(GetLimit(thisRow[4].ToString().Trim()));
                        parameterRow.UL = (ArrayList)tempLimitList.Clone();
                        parameterRow.ParamName = thisRow[2].ToString().Trim();
                        // Every matching row adds one entry in file order, so duplicate rows give
                        // duplicate parameters. No matching row gives an empty list, not an error.
                        parameterList.Add(parameterRow);

                    }
                }
                return parameterList;
            }
            catch (Exception ex)
            {
                throw (new Exception("GetParameterList failed, " + ex.Message));
            }
        }
       
        /// <summary>
        /// The data structure QTM will recieve is called a MsgData. It has two key components. TestFullPath and ArrayList ParamResult. 
        /// ParamResult is a collection of ParamValues.
        /// </summary>
        /// <param name="testName">Test name, recieved from QTM</param>
        /// <param name="userDefinedTestName">UserDefined test name, recieved from QTM</param>
        /// <param name="parsedData">the parsedData list constructed from parseCSV</param>
        /// <returns>returns a MsgData object, which is to be sent to QTM</returns>
        public static MsgData GenerateMsgData(string testName, string userDefinedTestName, List<string[]> parsedData)
        {
            try
            {
                MsgData msgData = new MsgData();
                // The path keeps testName exactly as passed, untrimmed, although rows were matched
                // on the trimmed value.
                msgData.TestFullPath = testName;
                msgData.ParamResult = GetParameterList(testName, userDefinedTestName, parsedData);
                return msgData;
            }
            catch (Exception ex)
            {
                throw (new Exception("GenerateMsgData for " + testName + " failed, " + ex.Message));
            }
        }
    }
}
