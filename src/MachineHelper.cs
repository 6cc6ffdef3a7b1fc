/*
 * Builds a machine fingerprint on each read of MachineInfo, without caching. It reads the first
 * active non-loopback network card's MAC, the gateway's MAC from the Linux ARP table, the first
 * disk serial under /sys/block and chosen /proc/cpuinfo fields. Any source that is missing yields
 * an empty string instead of an error, because Lines returns no lines for a missing file.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace EAS.Common
{
    public static class MachineHelper
    {
        /// <summary>
        /// 读取本机的网卡、路由器、硬盘和CPU信息
        /// </summary>
        public static MachineInfo MachineInfo
        {
            get
            {
                // Only this one card is used, both for MacAddress and for the gateway addresses.
                var nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
                var gateways = nic?.GetIPProperties().GatewayAddresses.Select(g => g.Address.ToString()).ToList();
                // Keys are compared after trimming, so "model name" is not taken for "model"; for
                // example vendor_id GenuineIntel, cpu family 6, model 158, stepping 10 give
                // GenuineIntel-6-158-10.
                var cpu = new[] { "vendor_id", "cpu family", "model", "stepping", "CPU implementer", "CPU variant", "CPU part", "CPU revision" };
                // ARP rows are split on whitespace, and a row matches when its first field equals
                // a gateway IP; the header row never matches, and with no card the null gateway
                // list matches nothing. CPU keys repeat per core, so GroupBy keeps each key's
                // first value, in the order the file lists them.
                return new MachineInfo
                {
                    MacAddress = nic?.GetPhysicalAddress().ToString() ?? "",
                    RouteMacAddress = Lines("/proc/net/arp").Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).Where(f => gateways?.Contains(f[0]) == true).Select(f => f[3].Replace(":", "").ToUpper()).FirstOrDefault() ?? "",
                    DiskCode = Directory.GetDirectories("/sys/block").OrderBy(d => d).SelectMany(d => Lines(d + "/serial").Concat(Lines(d + "/device/serial"))).FirstOrDefault() ?? "",
                    CpuId = string.Join("-", Lines("/proc/cpuinfo").Select(l => l.Split(':')).Where(f => cpu.Contains(f[0].Trim())).GroupBy(f => f[0].Trim()).Select(g => g.First()[1].Trim()))
                };
            }
        }

        private static string[] Lines(string path)
        {
            // Lines are trimmed and blank ones dropped, so callers never see empty strings.
            return File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l != "").ToArray() : new string[0];
        }
    }
}
