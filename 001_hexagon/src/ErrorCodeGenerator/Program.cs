/*
 * Runs the generator on the directory given as the only argument, or on the current directory when
 * there are zero or several arguments.
 */
using System;

namespace ErrorCodeGenerator
{
   class Program
   {
      static void Main(string[] args)
      {
         string workingPath;
         int argIndex = 0;
         if (args.Length != 1)
         {
            workingPath = Environment.CurrentDirectory;
         }
         else
         {
            workingPath = args[argIndex];
            argIndex++;
         }

         Xml2Cpp autogen_em = new Xml2Cpp(workingPath);
         autogen_em.RunAutoGen();
      }
   }
}
