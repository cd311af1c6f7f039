// Stand-in for the framework's System.Management (WMI), which Mono does not implement: only the members that classOSVersion and classRegister call, answered from this machine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace System.Management
{
    public class ConnectionOptions
    {
    }

    public class ManagementScope
    {
        /// <summary>
        /// Every scope is this machine.
        /// </summary>
        public ManagementScope(string path, ConnectionOptions options)
        { }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; }
    }

    public class ManagementClass
    {
        public ManagementClass(string path)
        { }
    }

    public class ManagementObject
    {
        private readonly string path;
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public ManagementObject(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Reads the object that the path names; only win32_logicaldisk, the system volume, is known.
        /// </summary>
        public void Get()
        {
            if (!path.StartsWith("win32_logicaldisk.", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException(path);
            properties["VolumeSerialNumber"] = VolumeSerialNumber();
        }

        public object GetPropertyValue(string propertyName)
        {
            return properties[propertyName];
        }

        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
        }

        /// <summary>
        /// The low 32 bits of the root file system's id, as 8 upper-case hex digits like Windows'
        /// volume serial.
        /// </summary>
        private static string VolumeSerialNumber()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("stat", "-f -c %i /");
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            using (Process stat = Process.Start(startInfo))
            {
                ulong id = Convert.ToUInt64(stat.StandardOutput.ReadToEnd().Trim(), 16);
                stat.WaitForExit();
                return ((uint)id).ToString("X8");
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.query = query;
        }

        /// <summary>
        /// Answers "select ... from Win32_Processor" with one processor whose AddressWidth is the
        /// operating system's word size.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            string[] words = query.QueryString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string className = words[words.Length - 1];
            if (!className.Equals("Win32_Processor", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException(query.QueryString);
            ManagementObject processor = new ManagementObject(className);
            processor.properties["AddressWidth"] = (ushort)(Environment.Is64BitOperatingSystem ? 64 : 32);
            return new ManagementObjectCollection(new List<ManagementObject> { processor });
        }
    }
}
