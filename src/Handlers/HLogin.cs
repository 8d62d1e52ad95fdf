/*
 * Reads a network adapter's MAC address through WMI, keeping the last IP-enabled adapter in
 * enumeration order, and returns an empty string when no adapter is enabled.
 */
using System.Management;

namespace priridex.Handlers
{
    class HLogin 
    {
        /// <summary>
        /// 获取mac地址
        /// </summary>
        public string GetMac()
        {
            string result = string.Empty;
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                if (mo["IPEnabled"].ToString() == "True")
                {
                    result = mo["MacAddress"].ToString();
                }
            }
            return result;
        }
    }
}
