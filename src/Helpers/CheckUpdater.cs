/*
 * Compares a remote version string with the running assembly's version and, when the remote one is
 * higher, downloads a replacement executable. The remote version is read once during the class's
 * static initialization and read again in CheckAndDownloadUpdate. That method runs the comparison
 * in IsAvaiableUpdate and passes its WebClient to DownloadUpdate. DownloadUpdate asks the user
 * first, then saves AppManagerNew.exe in the working directory and sets registry values.
 * ManualUpdate does the same without asking, then runs a shell command that swaps the files and
 * relaunches the program.
 */
namespace AppManager.Helpers
{
    using System;
    using System.Diagnostics;
    using System.Net;
    using System.Reflection;
    using System.Text;
    using System.Net.Http;
    using static global::AppManager.Helpers.Internet;
    using static global::AppManager.Helpers.Main;

    internal class CheckUpdater
    {
        public static string curVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);

        /// <summary>
        /// Runs as part of static initialization and blocks on the request's result, so the first
        /// read of a static field here can wait on the network.
        /// </summary>
        public static string readVersion = GetDataHttp("https://updates.example/appmanager/AMversionControl").Result;

        public static string exename = AppDomain.CurrentDomain.FriendlyName;

        /// <summary>
        /// Full path of the entry executable; ManualUpdate's command deletes this file and later
        /// starts the renamed download under the same path.
        /// </summary>
        public static string exepath = Assembly.GetEntryAssembly().Location;

        public static string WebClDS(string ht)
        {
            try
            {
                using (var httpClient = new HttpClient())
                {
                    Stopwatch sw = Stopwatch.StartNew();

                    string htmlCode = "";

                    byte[] bytes = Encoding.Default.GetBytes(htmlCode);
                    htmlCode = Encoding.UTF8.GetString(bytes);

                    return htmlCode;
                }
            }
            catch (Exception)
            {
                new Notyfication().Loading("Не удалось подключиться к серверу обновлений", true, 3500);
                return "";
            }
        }

        public static void ManualUpdate()
        {
            using (WebClient wc = new WebClient())
            {
                wc.DownloadFile(new Uri("https://updates.example/appmanager/AppManager.exe"), "AppManagerNew.exe");

                // These registry writes run before the shell command ends this process;
                // DownloadUpdate makes the same three writes.
                RegWork.Create(RegWork.RegistryMode.CurrentUser, "first", "true", true, "");

                RegWork.Create(RegWork.RegistryMode.CurrentUser, "aboutNoty", "true", true, "");

                RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "aboutNoty", "true", true, "");

                // The cmd chain ends this process, waits one second, deletes the running
                // executable, renames the download to the current name and starts it; with && each
                // step runs only if the previous one succeeded.
                Cmd("taskkill /f /im \"" + exename + "\" && timeout /t 1 && del \"" + exepath + "\" && ren AppManagerNew.exe \"" + exename + "\" && \"" + exepath + "\"");
            }
        }

        public static void DownloadUpdate(WebClient wc)
        {
            // Nothing is downloaded unless the user picks Yes; the dialog shows both version
            // strings.
            if (System.Windows.Forms.MessageBox.Show(
                "Доступна новая версия программы.\n\nВаша версия: " + curVersion +
                "\nНовая версия: " + readVersion +
                "\nХотите обновить?",
                "Обновление",
                System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // Unlike ManualUpdate, this only saves the new file and does not replace or
                // restart the running executable.
                wc.DownloadFile(new Uri("https://updates.example/appmanager/AppManager.exe"), "AppManagerNew.exe");

                RegWork.Create(RegWork.RegistryMode.CurrentUser, "first", "true", true, "");

                RegWork.Create(RegWork.RegistryMode.CurrentUser, "aboutNoty", "true", true, "");

                RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "aboutNoty", "true", true, "");
            }
        }

        public static bool IsAvaiableUpdate()
        {
            string readVersionDigits = "";
            string curVersionDigits = "";
            int newVersionInt = 0;
            int curVersionInt = 0;

            try
            {
                // Dots are stripped to get a digit string, so "1.2.10" becomes "1210". Non-numeric
                // text makes Convert throw, and the empty catch then leaves newVersionInt at 0.
                if (readVersion != null)
                {
                    foreach (char ch in readVersion)
                    {
                        if (ch != '.')
                        {
                            readVersionDigits += ch;
                        }
                    }

                    if (readVersionDigits != "")
                    {
                        newVersionInt = Convert.ToInt32(readVersionDigits);
                    }
                }
            }
            catch (Exception)
            {
            }

            try
            {
                if (curVersion != "" || curVersion != null)
                {
                    foreach (char ch in curVersion)
                    {
                        if (ch != '.')
                        {
                            curVersionDigits += ch;
                        }
                    }

                    if (curVersionDigits != "")
                    {
                        curVersionInt = Convert.ToInt32(curVersionDigits);
                    }
                }
            }
            catch (Exception)
            {
            }

            // Zero means the remote version was missing, unparsable or all zeros such as "0.0",
            // and then no update is reported. Otherwise remote "1.2.10" against current "1.2.3"
            // compares as 1.2.10 > 1.2.3 and gives true.
            if (newVersionInt != 0)
            {
                // Compared part by part: 1.1 is newer than 1.0.0, though "11" is less than "100".
                if (Version.TryParse(readVersion, out Version newVersion) && newVersion > new Version(curVersion))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public static void CheckAndDownloadUpdate()
        {
            using (WebClient wc = new WebClient())
            {
                if (IsOK())
                {
                    try
                    {
                        // Re-reads the remote version so the comparison does not use the value
                        // captured at static initialization.
                        readVersion = GetDataHttp("https://updates.example/appmanager/AMversionControl").Result;

                        if (IsAvaiableUpdate())
                        {
                            DownloadUpdate(wc);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures while fetching, comparing or downloading are shown as a
                        // notification with the exception message instead of propagating.
                        new Notyfication().Loading(ex.Message, false, 3500);
                    }
                }
            }
        }
    }
}
