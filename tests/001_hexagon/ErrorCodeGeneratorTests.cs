/*
 * Runs the ErrorCodeGenerator program on a temporary folder that holds a small
 * ErrorCodeDefinitions.xml. It checks the C++ header and source the program writes, that it skips
 * the work while the outputs are newer than the XML, and that a broken XML gives an error and no
 * header.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class ErrorCodeGeneratorTests
    {
        /// <summary>
        /// Each result's code joins the technology, function and result values, so GSM 1, TX 2 and
        /// OK 00 give "1200", and LTE 2, RX 3 and LOW 05 give "2305".
        /// </summary>
        const string Definitions =
            "<ErrorCodeDefinitions><Version>3</Version>" +
            "<Technology id='GSM' value='1'>" +
            "<Function id='TX' controltext='CAL' value='2'>" +
            "<Result id='OK' name='Success' value='00' severity='0'/>" +
            "<Result id='NOPOWER' name='' value='01' severity='2'/></Function>" +
            "<Function id='EXCEPTION' controltext='' value='9'>" +
            "<Result id='CRASH' name='EXC_TEXT' value='99' severity='3'/></Function></Technology>" +
            "<Technology id='LTE' value='2'><Function id='RX' controltext='' value='3'>" +
            "<Result id='LOW' name='Too low' value='05' severity='1'/></Function></Technology>" +
            "</ErrorCodeDefinitions>";

        /// <summary>
        /// The tests treat the text that ProgramRunner.RunMain returns as what the program printed,
        /// which is empty on success.
        /// </summary>
        static string Run(params string[] args)
        {
            return ProgramRunner.RunMain("ErrorCodeGenerator", "ErrorCodeGenerator.Program", args);
        }

        static string NewDefinitionsFolder()
        {
            string folder = ProgramRunner.NewTempFolder();
            File.WriteAllText(Path.Combine(folder, "ErrorCodeDefinitions.xml"), Definitions);
            return folder;
        }

        [Fact]
        public void WritesHeaderAndSourceTablesFromTheXml()
        {
            string folder = NewDefinitionsFolder();

            Assert.Equal("", Run(folder));

            string header = File.ReadAllText(Path.Combine(folder, "ErrorCodeDefinitions.h"));
            string source = File.ReadAllText(Path.Combine(folder, "ErrorCodeDefinitions.cpp"));
            // Identifiers join the technology id, control text, function id and result id with
            // double underscores; an empty control text is left out, as in GSM__EXCEPTION__CRASH.
            Assert.Contains("enum Identifier\n{\n   GSM__CAL__TX__OK,\n   GSM__CAL__TX__NOPOWER,\n   GSM__EXCEPTION__CRASH,\n   LTE__RX__LOW,\n   IDENTIFIER_MAX\n};", header);
            Assert.Contains("const int ErrorCodeDefinitions::VERSION = 3;", source);
            Assert.Contains("   { GSM__CAL__TX__OK, \"GSM__CAL__TX__OK\", 0, \"Success\", \"1200\" },\n", source);
            // An empty result name is replaced by the quoted identifier, while the name EXC_TEXT
            // is written unquoted.
            Assert.Contains("   { GSM__CAL__TX__NOPOWER, \"GSM__CAL__TX__NOPOWER\", 2, \"GSM__CAL__TX__NOPOWER\", \"1201\" },\n", source);
            Assert.Contains("   { GSM__EXCEPTION__CRASH, \"GSM__EXCEPTION__CRASH\", 3, EXC_TEXT, \"1999\" },\n", source);
            Assert.Contains("   { LTE__RX__LOW, \"LTE__RX__LOW\", 1, \"Too low\", \"2305\" },\n", source);
        }

        [Fact]
        public void RewritesOnlyWhenTheXmlIsNewerThanTheOutputs()
        {
            string folder = NewDefinitionsFolder();
            string header = Path.Combine(folder, "ErrorCodeDefinitions.h");
            Run(folder);
            File.WriteAllText(header, "kept");

            Run(folder);
            Assert.Equal("kept", File.ReadAllText(header));

            // Dating the XML a minute ahead makes it newer than the outputs, so this run
            // regenerates them.
            File.SetLastWriteTime(Path.Combine(folder, "ErrorCodeDefinitions.xml"), DateTime.Now.AddMinutes(1));
            Run(folder);
            Assert.Contains("GSM__CAL__TX__OK", File.ReadAllText(header));
        }

        [Fact]
        public void MalformedXmlInTheCurrentFolderPrintsAnError()
        {
            string folder = ProgramRunner.NewTempFolder();
            File.WriteAllText(Path.Combine(folder, "ErrorCodeDefinitions.xml"), "<ErrorCodeDefinitions><Version>");
            string saved = Environment.CurrentDirectory;
            // With no arguments the program reads the XML from the current directory, so that
            // directory is switched here and restored in finally.
            Environment.CurrentDirectory = folder;
            try
            {
                Assert.StartsWith("ERROR: ", Run());
            }
            finally
            {
                Environment.CurrentDirectory = saved;
            }
            Assert.False(File.Exists(Path.Combine(folder, "ErrorCodeDefinitions.h")));
        }
    }
}
