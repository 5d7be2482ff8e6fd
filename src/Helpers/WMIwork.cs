namespace AppManager.Helpers
{
    using System.Management;

    internal class WMIwork
    {
        /// <summary>Uninstalls the installed product of that name through WMI (Win32_Product)</summary>
        /// <param name="productName">The product's name as WMI lists it, e.g. "EA app"</param>
        public static void Uninstall(string productName)
        {
            bool found = false;
            ManagementObjectSearcher mos = new ManagementObjectSearcher(@"root\cimv2", "SELECT * FROM Win32_Product");
            foreach (ManagementObject mo in mos.Get())
            {
                if ((string)mo["Name"] == productName)
                {
                    mo.InvokeMethod("Uninstall", null);
                    found = true;
                }
            }
            new Notyfication().Loading(found ? $"{productName} был удалён" : $"{productName} не найден", !found, 3500);
        }
    }
}
