using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ErrorCodeGenerator
{
   class Xml2Cpp
   {
      private const string HEADER_BLOCK = 
            "/******************************************************************************\n"
            +" * $File$\n"
            +" *\n"
            +" * DESCRIPTION: ErrorCodeDefinitions\n"
            +" ******************************************************************************\n"
            +" *\n"
            +" * Copyright (c) 2013 TALVAVAN Technologies Incorporated.\n"
            +" * All rights reserved.\n"
            +" * Talvavan Confidential and Proprietary\n"
            +" *\n"
            +" ******************************************************************************\n"
            +" *\n"
            +" * AUTO-GENERATED FILE - DO NOT EDIT!\n"
            +" *\n"
            +" ******************************************************************************\n"
            +" *\n"
            +" * $Header$\n"
            +" * $DateTime$\n"
            +" *\n"
            +" */\n";
      
      private const string XML_FILENAME = "ErrorCodeDefinitions.xml";
      private const string SOURCE_FILENAME = "ErrorCodeDefinitions.cpp";
      private const string HEADER_FILENAME = "ErrorCodeDefinitions.h";
      private ErrorCodeDefinitions mData;
      private string mFullPath2Xml = "";
      private string mFullPath2Source = "";
      private string mFullPath2Header = "";

      public Xml2Cpp(string workingPath)
      {
         mFullPath2Xml = Path.Combine(workingPath, XML_FILENAME);
         mFullPath2Source = Path.Combine(workingPath, SOURCE_FILENAME);         
         mFullPath2Header = Path.Combine(workingPath, HEADER_FILENAME);
      }

      public void RunAutoGen()
      {
         try
         {
            if (!UpToDateCheck())
            {
               File.Delete(mFullPath2Source);
               File.Delete(mFullPath2Header);
               ReadXml();
               ParseAndGenerate();
            }
         }
         catch (System.SystemException exc)
         {
            Console.WriteLine("ERROR: "+exc.Message);
            Environment.ExitCode = 1;
         }
      }

      private bool UpToDateCheck()
      {
         bool uptodate = true;

         DateTime xml_lastwrite_timestamp = File.GetLastWriteTime(mFullPath2Xml);
         DateTime source_lastwrite_timestamp = File.GetLastWriteTime(mFullPath2Source);
         DateTime header_lastwrite_timestamp = File.GetLastWriteTime(mFullPath2Header);

         if (xml_lastwrite_timestamp.CompareTo(source_lastwrite_timestamp) > 0
            || xml_lastwrite_timestamp.CompareTo(header_lastwrite_timestamp) > 0)
         {
            uptodate = false;
         }

         return uptodate;
      }

      private void ReadXml()
      {
         XmlSerializer xml_serializer = new XmlSerializer( typeof(ErrorCodeDefinitions) );
         using FileStream xml_stream = new FileStream(mFullPath2Xml, FileMode.Open, FileAccess.Read);
         mData = ( ErrorCodeDefinitions ) xml_serializer.Deserialize(xml_stream);
      }

      private void ParseAndGenerate()
      {
         string header_body = "static const int VERSION;\n\nenum Identifier\n{\n";
         string source_body = "const int ErrorCodeDefinitions::VERSION = "+mData.Version +";\n";
         source_body += "const ErrorCodeScheme ErrorCodeDefinitions::AUTO_GEN_ERROR_CODES [] =\n{\n";

         for (int i = 0; i < mData.Technology.Length; i++)
         {
            string xmlstr_errorcode_pfx     = "";
            string xmlstr_enum              = "";
            string xmlstr_errorcode         = "";
            string xmlstr_errorcode_severity= "";
            string xmlstr_errorcode_comment = "";
            string xmlstr_errorcode_value   = "";

            IdCreationHelper(ref xmlstr_errorcode_pfx, mData.Technology[i].id);
            ValueCreationHelper(ref xmlstr_errorcode_value, mData.Technology[i].value);

            for (int f = 0; f < mData.Technology[i].Function.Length; f++)
            {
               string func_errorcode_pfx = xmlstr_errorcode_pfx;       
               string func_errorcode_value = xmlstr_errorcode_value; 
               string func_xmlstr_cid = mData.Technology[i].Function[f].id;
               IdCreationHelper(ref func_errorcode_pfx, mData.Technology[i].Function[f].controltext);
               IdCreationHelper(ref func_errorcode_pfx, mData.Technology[i].Function[f].id);
               ValueCreationHelper(ref func_errorcode_value, mData.Technology[i].Function[f].value);

               for (int r = 0; r < mData.Technology[i].Function[f].Result.Length; r++)
               {
                  string result_errorcode_pfx = func_errorcode_pfx;                   
                  string result_errorcode_value = func_errorcode_value;
                  
                  IdCreationHelper(ref result_errorcode_pfx, mData.Technology[i].Function[f].Result[r].id);      
                  ValueCreationHelper(ref result_errorcode_value, mData.Technology[i].Function[f].Result[r].value);
                 
                  xmlstr_enum = result_errorcode_pfx;
                  xmlstr_errorcode               = "\""+xmlstr_enum+"\"";
                  xmlstr_errorcode_comment       = mData.Technology[i].Function[f].Result[r].name;
                  if (xmlstr_errorcode_comment == "")
                  {
                     xmlstr_errorcode_comment = xmlstr_errorcode;
                  }
                  else if (func_xmlstr_cid != "EXCEPTION") //surround comments with double quotes if not an exception
                  {
                     xmlstr_errorcode_comment = "\""+xmlstr_errorcode_comment+"\"";
                  }
                  xmlstr_errorcode_severity  = "" + mData.Technology[i].Function[f].Result[r].severity;

                  header_body += "   "+xmlstr_enum+",\n";
                  source_body += "   { "
                              + xmlstr_enum+", "
                              + xmlstr_errorcode+", "
                              + xmlstr_errorcode_severity+", "
                              + xmlstr_errorcode_comment                                                            
                              + ", \""+result_errorcode_value+"\" },\n";
               }
            }
         }

         header_body += "   IDENTIFIER_MAX\n};\n\n";
         header_body += "// Initialized by auto-gen definitions file\n";
         header_body += "static const ErrorCodeTypes::ErrorCodeScheme AUTO_GEN_ERROR_CODES [];\n";

         source_body+= "   \n"
            + "// Terminator - IDENTIFIER_MAX\n   "
            + "ERRCODE_EOL\n};\n";

         CreateHeaderFile(header_body);
         CreateSourceFile(source_body);
      }

      private void CreateHeaderFile(string body)
      {
         FileStream ostrm = new FileStream(mFullPath2Header, FileMode.Create, FileAccess.ReadWrite);
         StreamWriter writer = new StreamWriter(ostrm, Encoding.Unicode);

         writer.Write(HEADER_BLOCK);
         writer.Write(""
            +"#ifndef __ERROR_CODE_DEFINITIONS__\n"
            +"#define __ERROR_CODE_DEFINITIONS__\n"
            +"\n"
            +"#include \"ErrorCodeTypes.h\"\n"
            +"\n"
            +"class ErrorCodeDefinitions\n"
            +"{{\n"
            +"public:\n"
            +"{0}\n"
            +"private:\n"
            +"   ErrorCodeDefinitions();\n"
            +"   ~ErrorCodeDefinitions();\n"
            +"}};\n"
            +"#endif\n"
            ,body);
         
         writer.Close();
         ostrm.Close();      
      }

      private void CreateSourceFile(string body)
      {
         FileStream _out = new FileStream(mFullPath2Source, FileMode.Create, FileAccess.ReadWrite);
         StreamWriter writer = new StreamWriter(_out, Encoding.Unicode);
         writer.Write(HEADER_BLOCK);
         writer.Write(""
            +"#include \"stdafx.h\"\n"
            +"#include \"ErrorCodeDefinitions.h\"\n"
            +"#include \"Utilities\\applicationexception\\exception_ids.h\"\n"
            +"\n"
            +"using namespace ErrorCodeTypes;\n"
            +"\n"
            +"{0}\n"
            , body);
         writer.Close();
         _out.Close();            
      }
      private bool ScanFileForViolation(String path)
      {
         bool clean = true;
         Byte[] theBytes = System.IO.File.ReadAllBytes(path);
         System.Collections.Generic.List<Byte> ascii_Bytes = new System.Collections.Generic.List<Byte>();
         for (int i = 0; i < theBytes.Length; i++)
         {
            if (theBytes[i] < 127)
            {
               ascii_Bytes.Add(theBytes[i]);
            }
            else
            {
               clean = false;
            }
         }
         System.IO.File.WriteAllBytes(path, ascii_Bytes.ToArray());
         return clean;
      }
      private void IdCreationHelper(ref string destination, string source)
      {
         if (string.IsNullOrEmpty(source))
         {
            return;
         }
         if (destination != "")
         {
            destination += "__";
         }
         destination += source;
      }

      private void ValueCreationHelper(ref string destination, string source)
      {
         destination += source;
      }
   }
}
