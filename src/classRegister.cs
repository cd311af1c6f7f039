/*
 * Derives a machine-specific string from the volume serial number of drive C: through WMI, and for
 * a copy number appends the current local time.
 */
using System;
using System.Management;

namespace chineserhyme
{
    public class classRegister
    {

        public string GetCopyNumber()
        {
            string copyLcenseStr = GetDiskVolumeSerialNumber();
            // The 14-digit timestamp makes copy numbers from calls in different seconds differ,
            // even on the same disk.
            return  copyLcenseStr+DateTime.Now.ToString("yyyyMMddHHmmss");
        }
        
        /// <summary>
        /// 获取记录硬盘标识的函数GetDiskVolumeSerialNumber()
        /// </summary>
        public string GetDiskVolumeSerialNumber()
        {
            ManagementClass mClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
            // This needs drive C: to exist and report a serial; the rearrangement below needs at
            // least 8 characters and appends 16 picked ones, so 8 in gives 24 out.
            ManagementObject mObject = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");

            //WMI 的c 盘符获取方法
            mObject.Get();

            //获取c盘符卷标序列
            string str = mObject.GetPropertyValue("VolumeSerialNumber").ToString();

            //对序列做一下特定字符串重新排列
            str = str + str.Substring(6, 1) + str.Substring(2, 1) + str.Substring(3, 1) + str.Substring(1, 1) + str.Substring(6, 1) + str.Substring(0, 1) + str.Substring(7, 1) + str.Substring(2, 1) + str.Substring(2, 1) + str.Substring(1, 1) + str.Substring(0, 1) + str.Substring(1, 1) + str.Substring(0, 1) + str.Substring(5, 1) + str.Substring(0, 1) + str.Substring(1, 1);

            //将序列码返回
            return str;

        }
    }
}
