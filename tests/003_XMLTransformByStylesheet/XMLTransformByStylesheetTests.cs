/*
 * Runs the XMLTransformByStylesheet program's Main through ProgramRunner with input, stylesheet
 * and output paths. The inputs are a two-unit document and an XSLT 1.0 stylesheet that copies each
 * unit's sn attribute into a serials list.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class XMLTransformByStylesheetTests
    {
        [Fact]
        public void WritesTheDocumentTransformedByTheStylesheet()
        {
            string folder = ProgramRunner.NewTempFolder();
            string input = Path.Combine(folder, "in.xml");
            string style = Path.Combine(folder, "style.xsl");
            string output = Path.Combine(folder, "out.xml");
            File.WriteAllText(input, "<units><unit sn='A1'/><unit sn='B2'/></units>");
            File.WriteAllText(style,
                "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                "<xsl:template match='/units'><serials><xsl:for-each select='unit'><sn><xsl:value-of select='@sn'/></sn></xsl:for-each></serials></xsl:template>" +
                "</xsl:stylesheet>");

            ProgramRunner.RunMain("XMLTransformByStylesheet", "XMLTransformByStylesheet.Program", input, style, output);

            // Contains rather than Equal, so an XML declaration or surrounding text in the output
            // does not matter.
            Assert.Contains("<serials><sn>A1</sn><sn>B2</sn></serials>", File.ReadAllText(output));
        }
    }
}
