using System;
using System.Management;

namespace App.SystemInfo
{
    /// <summary>
    /// What the licence store reads off this computer: the BIOS and board serial numbers (the two
    /// halves of the computer id, "bios|board"), whether it is a virtual machine, whether an
    /// adapter gets its address by DHCP, and the computer's name.
    /// </summary>
    internal class HardwareProfile
    {
        public string BiosSerial()
        {
            return Query("Win32_BIOS", "SerialNumber");
        }

        public string BoardSerial()
        {
            return Query("Win32_BaseBoard", "SerialNumber");
        }

        public string Fingerprint()
        {
            return BiosSerial() + "|" + BoardSerial();
        }

        public string ComputerName()
        {
            return Environment.MachineName;
        }

        public bool IsVirtualMachine()
        {
            var maker = (Query("Win32_ComputerSystem", "Manufacturer") + " " + Query("Win32_ComputerSystem", "Model")).ToLowerInvariant();
            return maker.Contains("virtual") || maker.Contains("vmware") || maker.Contains("qemu") || maker.Contains("xen");
        }

        public bool IsDhcpEnabled()
        {
            using (var searcher = new ManagementObjectSearcher("SELECT DHCPEnabled FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = TRUE"))
            {
                foreach (ManagementBaseObject adapter in searcher.Get())
                {
                    if (adapter["DHCPEnabled"] is bool enabled && enabled)
                        return true;
                }
            }
            return false;
        }

        /// <summary>The first non-empty value of a property of a WMI class, or "".</summary>
        private static string Query(string wmiClass, string property)
        {
            using (var searcher = new ManagementObjectSearcher("SELECT " + property + " FROM " + wmiClass))
            {
                foreach (ManagementBaseObject item in searcher.Get())
                {
                    var value = item[property];
                    if (value != null && value.ToString().Trim().Length > 0)
                        return value.ToString().Trim();
                }
            }
            return string.Empty;
        }
    }
}
