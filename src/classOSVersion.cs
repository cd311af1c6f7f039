/*
 * Reports the platform as two short strings: a bit width read from WMI and a Windows name mapped
 * from Environment.OSVersion. OS32Or64 depends on the private WMI query, while userOSVersion works
 * only from the runtime's version numbers; neither caches its result, so each call queries again.
 */
using System;
using System.Linq;
using System.Management;
using System.Management.Instrumentation;
using System.Windows.Forms;


namespace chineserhyme
{
    public class classOSVersion
    {
        /// <summary>
        /// Queries AddressWidth for every Win32_Processor instance on the local machine and keeps
        /// the value from the last one enumerated; if there are no instances, it returns an empty
        /// string.
        /// </summary>
        private string Distinguish64or32System()
        {
            try
            {
                string addressWidth = string.Empty;

                ConnectionOptions conn = new ConnectionOptions();
                ManagementScope ms = new ManagementScope("\\\\localhost", conn);
                ObjectQuery query = new ObjectQuery("select AddressWidth from Win32_Processor");

                ManagementObjectSearcher search = new ManagementObjectSearcher(ms, query);

                ManagementObjectCollection moc = search.Get();
                foreach (ManagementObject mo in moc)
                {
                    addressWidth = mo["AddressWidth"].ToString();
                }

                return addressWidth;
            }
            catch (Exception ex)
            {
                // Any WMI failure is written to the console and reported as an empty string, which
                // the caller reads as not 64.
                Console.WriteLine(ex.ToString());
                return string.Empty;
            }

        }



        public string OS32Or64()
        {
            string OSversion = "32bit";
            // Only an exact "64" yields 64bit; "32", an empty string from a failed query, or any
            // other width falls to 32bit.
            if (Distinguish64or32System() == "64")
                OSversion = "64bit";
            else
                OSversion = "32bit";

            return OSversion;
        
        }


        public string userOSVersion()
        {
            string OSVer = "";
            OperatingSystem os = Environment.OSVersion;
            int minorint;
            // Version pairs without a case leave OSVer empty; for example, Win32NT 6.1 returns
            // Windows7, but 6.3 or 10.0 return an empty string, as does any other PlatformID.
            switch (os.Platform)
            {
                case PlatformID.Win32Windows:
                    minorint = os.Version.Minor;
                    switch (minorint)
                    {
                        case 0:
                            OSVer = "Windows95";
                            break;
                        case 10:
                            if (os.Version.Revision.ToString() == "2222A")
                                OSVer = "Windows98第二版 ";
                            else
                                OSVer = "Windows98";
                            break;
                        case 90:
                            OSVer = "WindowsMe";
                            break;

                    }
                    break;

                case PlatformID.Win32NT:
                    // In the NT branch this variable first holds the major version, then is
                    // reloaded with the minor version for majors 5 and 6.
                    minorint = os.Version.Major;
                    switch (minorint)
                    {
                        // The names for majors 3 and 4 end with a space, so callers comparing
                        // strings must allow for it.
                        case 3:
                            OSVer = "WindowsNT3.51 ";
                            break;
                        case 4:
                            OSVer = "WindowsNT4.0 ";
                            break;
                        case 5:
                            minorint = os.Version.Minor;
                            switch (minorint)
                            {
                                case 0:
                                    OSVer = "Windows2000";
                                    break;
                                case 1:
                                    OSVer = "WindowsXP";
                                    break;
                                case 2:
                                    OSVer = "Windows2003";
                                    break;
                            }
                            break;
                        case 6:
                            minorint = os.Version.Minor;
                            switch (minorint)
                            {
                                case 0:
                                    OSVer = "WindowsVista";
                                    break;
                                case 1:
                                    OSVer = "Windows7";
                                    break;
                                case 2:
                                    OSVer = "Windows8";
                                    break;
                            }
                            break;
                    }
                    break;
            }
            return OSVer;
        
        }


    
    }
}
