/*
 * Maps an error-code XML document onto objects for XmlSerializer: a root with a version and
 * technologies, each technology holding functions, each function holding results. Xml2Cpp reads it
 * and joins the ids and values down this nesting into generated C++ code.
 */
using System;
using System.Xml.Serialization;

namespace ErrorCodeGenerator
{
   [XmlRoot("ErrorCodeDefinitions", Namespace="", IsNullable=false)]
   public class ErrorCodeDefinitions
   {
      [XmlElement()]
      public int Version;

      [XmlElement()]
      public Technology[] Technology;
   }
   
   public class Technology
   {
      [XmlAttribute()]
      public string id;

      [XmlAttribute()]
      public string value;

      [XmlElement()]
      public Function[] Function;
   }
   
   public class Function
   {
      [XmlAttribute()]
      public string id;

      [XmlAttribute()]
      public string controltext;

      [XmlAttribute()]
      public string value;

      [XmlElement()]
      public Result[] Result;
   }
   
   public class Result
   {
      [XmlAttribute()]
      public string id;

      [XmlAttribute()]
      public string name;

      [XmlAttribute()]
      public string value;

      /// <summary>
      /// Parsed as a byte, so a severity outside 0 to 255 makes deserialization fail.
      /// </summary>
      [XmlAttribute()]
      public byte severity;

      [XmlElement()]
      public AltHelp[] AltHelp;
   }
   
   public class AltHelp
   {
      [XmlAttribute()]
      public int loc;
   }
}
