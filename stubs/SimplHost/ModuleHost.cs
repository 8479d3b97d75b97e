// Stand-in for the Crestron control processor's part in running one SIMPL+ module: it starts the
// module, sets its parameters, drives its inputs by name and reports every output it drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Crestron.Logos.SplusObjects;

namespace SimplHost
{
    public class ModuleHost
    {
        const string Prefix = "UserModuleClass_";
        static readonly Regex Assignment = new Regex(@"^([A-Za-z_]\w*)(?:\[(\d+)\])?=(.*)$");

        readonly Dictionary<string, object> signals = new Dictionary<string, object>();
        readonly Dictionary<object, string> names = new Dictionary<object, string>(ReferenceEqualityComparer.Instance);
        public readonly SplusObject Module;

        static IEnumerable<Type> ModuleTypes()
        {
            return typeof(UserModule_RHOMBUS_1_2_20_DIN_RCE_NORSANOR16.SOLVEZO_BUS_T).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(SplusObject)) && t.Name.StartsWith(Prefix));
        }

        public static IEnumerable<string> ModuleNames()
        {
            return ModuleTypes().Select(t => t.Name.Substring(Prefix.Length)).OrderBy(n => n);
        }

        /// <summary>Starts a module as the processor does; every output it drives goes to output as "NAME=value".</summary>
        public ModuleHost(string module, IEnumerable<string> parameters, Action<string> output)
        {
            Type type = ModuleTypes().FirstOrDefault(t => t.Name == Prefix + module)
                ?? throw new ArgumentException("unknown module " + module);
            Module = (SplusObject)Activator.CreateInstance(type, "S-1", "1", CrestronStringEncoding.eEncodingASCII);
            Module.LogosSplusInitialize();
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                object value = field.GetValue(Module);
                if (value is IEnumerable array && field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(InOutArray<>))
                {
                    int i = 0;
                    foreach (object signal in array) Name(field.Name + "[" + ++i + "]", signal);
                }
                else if (value != null && field.FieldType.Namespace == typeof(SplusObject).Namespace && field.FieldType != typeof(CrestronString))
                    Name(field.Name, value);
            }
            foreach (string parameter in parameters) Set(parameter, true);
            Module.OutputChanged += (signal, value) =>
            {
                if (names.TryGetValue(signal, out string name))
                    output(name + "=" + (signal is StringOutput ? Escape(value) : value));
            };
            Module.LogosSimplSharpInitialize();
            Module.Run(() => Module.FunctionMain(null));
        }

        void Name(string name, object signal)
        {
            signals[name] = signal;
            names[signal] = name;
        }

        /// <summary>Drives an input: "NAME=value" or "NAME[i]=value" (digital 0/1, analog 0-65535, serial text with \xNN and \\).</summary>
        public void Send(string line) { Set(line, false); }

        void Set(string line, bool parameter)
        {
            Match m = Assignment.Match(line.Trim());
            if (!m.Success) throw new FormatException("expected NAME=value or NAME[i]=value: " + line);
            string name = m.Groups[1].Value + (m.Groups[2].Success ? "[" + m.Groups[2].Value + "]" : "");
            string value = m.Groups[3].Value;
            signals.TryGetValue(name, out object signal);
            switch (parameter ? signal is UShortParameter || signal is StringParameter ? signal : null : signal)
            {
                case DigitalInput d: d.Value = value == "1" ? (ushort)1 : value == "0" ? (ushort)0 : throw new FormatException("digital value is 0 or 1: " + line); break;
                case AnalogInput a: a.UshortValue = ushort.Parse(value); break;
                case StringInput s: s.Receive(Unescape(value)); break;
                case UShortParameter p: p.Value = ushort.Parse(value); break;
                case StringParameter p: p.Value = Unescape(value); break;
                default: throw new ArgumentException("no " + (parameter ? "parameter " : "input ") + name);
            }
        }

        public static string Unescape(string text)
        {
            return Regex.Replace(text, @"\\x([0-9A-Fa-f]{2})|\\\\", m =>
                m.Groups[1].Success ? ((char)Convert.ToByte(m.Groups[1].Value, 16)).ToString() : "\\");
        }

        public static string Escape(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text)
                if (c < 0x20 || c > 0x7E || c == '\\') sb.Append("\\x").Append(((int)c).ToString("X2"));
                else sb.Append(c);
            return sb.ToString();
        }
    }
}
