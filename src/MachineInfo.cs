/*
 * Holds the four machine identifiers that MachineHelper fills in, all as plain strings.
 */
namespace EAS.Common
{
    /// <summary>
    /// 计算机信息
    /// </summary>
    public class MachineInfo
    {
        public string MacAddress { get; set; }

        public string DiskCode { get; set; }

        public string CpuId { get; set; }

        public string RouteMacAddress { get; set; }
    }
}
