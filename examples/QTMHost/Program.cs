using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using RALNOZA.QTMDotNetKernelInterface;
using RALNOZA.QTMDotNetKernelInterface.Environment;

namespace QTMHost
{
    /// <summary>
    /// Does the QTM host's part for a test DLL and no more: creates the environment, prints what the test writes to
    /// its debug windows, sets the given global variables, constructs the [QTMTestClass] class once and runs the
    /// test tree's nodes in order, printing each return value and out parameter.
    /// Usage: QTMHost.exe TEST_DLL TREE_FILE [NAME=VALUE ...]
    /// A tree file holds one node a line: the method name, then its input arguments, each after a '|'; the arguments left
    /// off at the end take their [QTMParameter] default values.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Assembly testDll = Assembly.LoadFrom(args[0]);
            string treeFile = Path.GetFullPath(args[1]);
            // as in QTM, relative paths of the test's engine are based off the DLL location
            Environment.CurrentDirectory = Path.GetDirectoryName(Path.GetFullPath(args[0]));

            QSPREnvironment env = new QSPREnvironment("1");
            env.DebugMessage.OnTextOut += (window, text, level) => Console.WriteLine("[" + window + "] " + text.Trim('\n', '\0'));
            env.DebugMessage.OnHTMLWindowMsg += (window, command, url) => Console.WriteLine("[" + window + "] " + command + " " + url);

            foreach (string assignment in args.Skip(2))
            {
                int equals = assignment.IndexOf('=');
                env.GlobalVariable.SetGlobalVariable(assignment.Substring(0, equals), assignment.Substring(equals + 1));
            }

            Type testClass = testDll.GetTypes().First(t => t.IsDefined(typeof(QTMTestClass), false));
            object tests = Activator.CreateInstance(testClass, env);
            foreach (string line in File.ReadAllLines(treeFile))
            {
                if (line.Trim().Length > 0 && !line.StartsWith("#"))
                {
                    RunNode(tests, line.Split('|').Select(field => field.Trim()).ToArray());
                }
            }
            ((IDisposable)tests).Dispose();
        }

        static void RunNode(object tests, string[] node)
        {
            string[] inputs = node.Skip(1).ToArray();
            MethodInfo method = tests.GetType().GetMethods().First(m => m.Name == node[0] && m.GetParameters().Count(p => !p.IsOut) >= inputs.Length);
            ParameterInfo[] parameters = method.GetParameters();
            object[] arguments = new object[parameters.Length];
            int input = 0;
            for (int i = 0; i < parameters.Length; i++)
            {
                if (!parameters[i].IsOut)
                {
                    Type type = parameters[i].ParameterType;
                    string text = input < inputs.Length ? inputs[input] : method.GetCustomAttributes(typeof(QTMParameter), false)
                        .Cast<QTMParameter>().First(attribute => attribute.ArgumentName == parameters[i].Name).DefaultValue;
                    input++;
                    arguments[i] = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
                }
            }

            Console.WriteLine(node[0] + " -> " + Show(method.Invoke(tests, arguments)));
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].IsOut)
                {
                    Console.WriteLine("  " + parameters[i].Name + " = " + Show(arguments[i]));
                }
            }
        }

        static string Show(object value)
        {
            IEnumerable values = value as IEnumerable;
            return values != null && !(value is string) ? string.Join(",", values.Cast<object>()) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
