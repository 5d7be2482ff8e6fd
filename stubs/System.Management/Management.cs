// Stand-in for Windows' WMI (System.Management), which Mono does not implement. It is built and
// referenced instead of the framework's assembly when the build does not run on Windows.
// It answers "SELECT * FROM <class>" from the repository file that the WMI_REPOSITORY variable
// names: one "[<class>]" line per instance, followed by lines "<type> <property> = <value>",
// where type is string, uint, ushort or ulong and the value null stands for WMI's NULL (a drive
// with no media has no Size). The scope is not checked. Invoking Uninstall on a
// Win32_Product removes that instance from the file.
namespace System.Management
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;

    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string scope, string query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            Match match = Regex.Match(query, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                throw new NotSupportedException("Unsupported query: " + query);
            }
            var found = new List<ManagementObject>();
            foreach (ManagementObject mo in ManagementObject.Read())
            {
                if (string.Equals(mo.ClassName, match.Groups[1].Value, StringComparison.OrdinalIgnoreCase))
                {
                    found.Add(mo);
                }
            }
            return new ManagementObjectCollection(found);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator() => objects.GetEnumerator();
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        // The line of the instance's "[class]" header in the repository file.
        private readonly int line;

        internal string ClassName { get; }

        private ManagementObject(string className, int line)
        {
            ClassName = className;
            this.line = line;
        }

        public object this[string propertyName] => properties[propertyName];

        public object InvokeMethod(string methodName, object[] args)
        {
            if (methodName != "Uninstall" || !string.Equals(ClassName, "Win32_Product", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException($"{ClassName}.{methodName}");
            }
            var lines = new List<string>(File.ReadAllLines(Repository, Encoding.UTF8));
            int end = line + 1;
            while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
            {
                end++;
            }
            lines.RemoveRange(line, end - line);
            File.WriteAllLines(Repository, lines, new UTF8Encoding(false));
            // Win32_Product.Uninstall returns 0 on success.
            return 0u;
        }

        private static string Repository => Environment.GetEnvironmentVariable("WMI_REPOSITORY")
            ?? throw new InvalidOperationException("WMI_REPOSITORY names no repository file");

        internal static List<ManagementObject> Read()
        {
            var result = new List<ManagementObject>();
            string[] lines = File.ReadAllLines(Repository, Encoding.UTF8);
            for (int i = 0; i < lines.Length; i++)
            {
                string text = lines[i].Trim();
                if (text.StartsWith("["))
                {
                    result.Add(new ManagementObject(text.Trim('[', ']').Trim(), i));
                }
                else if (text != "" && !text.StartsWith("#"))
                {
                    Match match = Regex.Match(text, @"^(\w+)\s+(\w+)\s*=\s*(.*)$");
                    if (!match.Success || result.Count == 0)
                    {
                        throw new FormatException($"{Repository}:{i + 1}: {text}");
                    }
                    result[result.Count - 1].properties[match.Groups[2].Value] = Parse(match.Groups[1].Value, match.Groups[3].Value);
                }
            }
            return result;
        }

        private static object Parse(string type, string value)
        {
            if (value == "null")
            {
                return null;
            }
            switch (type)
            {
                case "string": return value;
                case "uint": return uint.Parse(value, CultureInfo.InvariantCulture);
                case "ushort": return ushort.Parse(value, CultureInfo.InvariantCulture);
                case "ulong": return ulong.Parse(value, CultureInfo.InvariantCulture);
                default: throw new FormatException("Unknown type: " + type);
            }
        }
    }
}
