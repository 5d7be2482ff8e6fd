namespace AppManager.Helpers
{
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using Microsoft.VisualBasic.Devices;

    internal class CleanRAM
    {
        [DllImport("psapi.dll")]
        private static extern bool EmptyWorkingSet(IntPtr hProcess);

        /// <summary>Installed memory in bytes</summary>
        public static ulong GetTotalRAM()
        {
            return new ComputerInfo().TotalPhysicalMemory;
        }

        /// <summary>Memory in use in bytes</summary>
        public static ulong GetUsedRAM()
        {
            ComputerInfo info = new ComputerInfo();
            return info.TotalPhysicalMemory - info.AvailablePhysicalMemory;
        }

        /// <summary>Empties the working sets of the running processes</summary>
        /// <param name="detailed">The notice also tells how many processes were cleaned and how many were not</param>
        /// <param name="quiet">The automatic clean of the tray loop: no notice</param>
        public static void EmptyWorkingSetFunction(bool detailed, bool quiet)
        {
            ulong before = GetUsedRAM();
            int cleaned = 0;
            int failed = 0;
            foreach (Process process in Process.GetProcesses())
            {
                // Processes of the system or of other users refuse access, and some end meanwhile.
                try
                {
                    if (EmptyWorkingSet(process.Handle))
                    {
                        cleaned++;
                    }
                    else
                    {
                        failed++;
                    }
                }
                catch (Exception)
                {
                    failed++;
                }
            }
            if (!quiet)
            {
                // Memory that others took meanwhile can make the difference negative; Sizer keeps the sign.
                string text = "ОЗУ очищена\nОсвобождено: " + Main.Sizer((double)before - GetUsedRAM());
                if (detailed)
                {
                    text += $"\nОчищено процессов: {cleaned}\nНе удалось очистить: {failed}";
                }
                new Notyfication().Loading(text, false, 3500);
            }
        }
    }
}
