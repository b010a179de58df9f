// STAND-IN for WMI (System.Management), which Mono does not implement. Only what SystemIDClass
// calls, answered from this machine: Win32_Processor from /proc/cpuinfo, Win32_DiskDrive from
// /sys/block and /dev/disk/by-id, Win32_NetworkAdapterConfiguration from /sys/class/net.
// Where the machine has no such data there is no object or no value. See README.md, "Stand-ins".
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            // Any name not set here gives null. System.Management instead throws
            // ManagementException for a property name the WMI class does not define.
            get { object value; return properties.TryGetValue(propertyName, out value) ? value : null; }
            internal set { properties[propertyName] = value; }
        }

        public object GetPropertyValue(string propertyName)
        {
            return this[propertyName];
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> objects;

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
        readonly string className;

        public ManagementObjectSearcher(string queryString) : this("root\\CIMV2", queryString) { }

        /// <summary>
        /// scope is ignored, and only the class name after FROM is kept. Selected properties and
        /// any WHERE clause, which real WMI applies, have no effect, so every instance is returned.
        /// </summary>
        public ManagementObjectSearcher(string scope, string queryString)
        {
            className = Regex.Match(queryString, @"\bfrom\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
        }

        public ManagementObjectCollection Get()
        {
            return new ManagementClass(className).GetInstances();
        }
    }

    public class ManagementClass
    {
        // CPUID leaf 1 EDX feature bits, by their /proc/cpuinfo flag names.
        static readonly string[] EdxFlags = { "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "",
            "sep", "mtrr", "pge", "mca", "cmov", "pat", "pse36", "pn", "clflush", "", "dts", "acpi", "mmx", "fxsr",
            "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe" };
        readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> objects = new List<ManagementObject>();
            // An unknown class name gives an empty collection here. System.Management throws
            // ManagementException for an invalid class.
            switch (className.ToLowerInvariant())
            {
                case "win32_processor":
                    AddProcessor(objects);
                    break;
                case "win32_diskdrive":
                    AddDiskDrives(objects);
                    break;
                case "win32_networkadapterconfiguration":
                    AddNetworkAdapters(objects);
                    break;
            }
            return new ManagementObjectCollection(objects);
        }

        // ProcessorID as WMI gives it: CPUID leaf 1 EDX then EAX, in hex.
        static void AddProcessor(List<ManagementObject> objects)
        {
            if (!File.Exists("/proc/cpuinfo"))
                return;
            string cpu = File.ReadAllText("/proc/cpuinfo");
            int end = cpu.IndexOf("\n\n");
            if (end > 0)
                cpu = cpu.Substring(0, end);
            string family = CpuInfo(cpu, "cpu family"), model = CpuInfo(cpu, "model"), stepping = CpuInfo(cpu, "stepping");
            if (family == null || model == null || stepping == null)
                return;
            int fam = int.Parse(family), mod = int.Parse(model), step = int.Parse(stepping);
            uint eax = (uint)(step & 0xF) | (uint)(mod & 0xF) << 4 | (uint)Math.Min(fam, 0xF) << 8
                | (uint)(mod >> 4 & 0xF) << 16 | (uint)(fam > 0xF ? fam - 0xF : 0) << 20;
            List<string> flags = new List<string>((CpuInfo(cpu, "flags") ?? "").Split(' '));
            uint edx = 0;
            for (int bit = 0; bit < EdxFlags.Length; bit++)
                if (EdxFlags[bit] != "" && flags.Contains(EdxFlags[bit]))
                    edx |= 1u << bit;
            ManagementObject mo = new ManagementObject();
            mo["ProcessorID"] = edx.ToString("X8") + eax.ToString("X8");
            objects.Add(mo);
        }

        static string CpuInfo(string cpu, string name)
        {
            Match m = Regex.Match(cpu, "^" + name + @"\s*:\s*(.*)$", RegexOptions.Multiline);
            return m.Success ? m.Groups[1].Value.Trim() : null;
        }

        static void AddDiskDrives(List<ManagementObject> objects)
        {
            if (!Directory.Exists("/sys/block"))
                return;
            foreach (string dir in Directory.GetDirectories("/sys/block"))
            {
                string name = Path.GetFileName(dir);
                if (!Directory.Exists(Path.Combine(dir, "device")))
                    continue;
                ManagementObject mo = new ManagementObject();
                string serial = Path.Combine(dir, "device/serial");
                if (File.Exists(serial))
                    mo["SerialNumber"] = File.ReadAllText(serial).Trim();
                else if (Directory.Exists("/dev/disk/by-id"))
                {
                    foreach (string link in Directory.GetFiles("/dev/disk/by-id"))
                    {
                        string id = Path.GetFileName(link);
                        if (id.Contains("-part") || id.StartsWith("wwn-") || id.LastIndexOf('_') < 0)
                            continue;
                        if (Path.GetFileName(ReadLink(link)) == name)
                        {
                            mo["SerialNumber"] = id.Substring(id.LastIndexOf('_') + 1);
                            break;
                        }
                    }
                }
                objects.Add(mo);
            }
        }

        [System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
        static extern int readlink(string path, byte[] buffer, int size);

        static string ReadLink(string path)
        {
            byte[] buffer = new byte[4096];
            int n = readlink(path, buffer, buffer.Length);
            return n > 0 ? System.Text.Encoding.UTF8.GetString(buffer, 0, n) : "";
        }

        static void AddNetworkAdapters(List<ManagementObject> objects)
        {
            if (!Directory.Exists("/sys/class/net"))
                return;
            foreach (string dir in Directory.GetDirectories("/sys/class/net"))
            {
                string type = ReadSys(dir, "type"), state = ReadSys(dir, "operstate"), mac = ReadSys(dir, "address");
                ManagementObject mo = new ManagementObject();
                mo["IPEnabled"] = type != "772" && state == "up";
                if (!string.IsNullOrEmpty(mac))
                    mo["MacAddress"] = mac.ToUpperInvariant();
                objects.Add(mo);
            }
        }

        static string ReadSys(string dir, string file)
        {
            try
            {
                return File.ReadAllText(Path.Combine(dir, file)).Trim();
            }
            catch
            {
                return null;
            }
        }
    }
}
