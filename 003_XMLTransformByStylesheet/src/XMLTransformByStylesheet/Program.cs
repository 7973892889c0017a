/*
 * Runs an XSLT stylesheet over an XML file and writes the result to an output path.
 */
using System.Xml.Xsl;

namespace XMLTransformByStylesheet
{
    class Program
    {
        static void Main(string[] args)
        {
            // Expects three arguments in this order; fewer throws IndexOutOfRangeException.
            string xmlFilePath = args[0];
            string xslFilePath = args[1];
            string xmlOutputPath = args[2];

            // transform
            XslCompiledTransform xslc = new XslCompiledTransform();
            xslc.Load(xslFilePath);
            xslc.Transform(xmlFilePath, xmlOutputPath);
        }
    }
}
