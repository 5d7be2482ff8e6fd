using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppManager.Forms;
using Microsoft.Win32;
using Xunit;

namespace AppManager.Tests
{
    /// <summary>The Apps panel</summary>
    public class AppsTests : WindowTest
    {
        /// <summary>
        /// Colours are compared as ARGB ints, because Color.Equals also compares names, so
        /// Color.White and an identical Color.FromArgb would differ.
        /// </summary>
        private static readonly int White = Color.White.ToArgb();
        private static readonly int Grey = Color.FromArgb(128, 128, 128).ToArgb();

        /// <summary>
        /// The other three launcher values are deleted, so a path left by an earlier test cannot
        /// light up another icon.
        /// </summary>
        private void SavePaths(string steam = "", string rockstar = "", string origin = "", string ds4w = "")
        {
            using (var settings = Settings())
            {
                settings.SetValue("pSteam", steam);
                settings.SetValue("pRockstar", rockstar);
                settings.SetValue("pOrigin", origin);
                settings.SetValue("pDS4W", ds4w);
                foreach (string name in new[] { "pDiscord", "pUplay", "pEpicGamesLauncher" })
                {
                    // With false, a value that is not there is no error.
                    settings.DeleteValue(name, false);
                }
            }
        }

        private void Executable(string path, string script)
        {
            File.WriteAllText(path, "#!/bin/sh\n" + script + "\n");
            // Waits for chmod so that the file is executable before the program tries to start it.
            Process.Start("chmod", $"+x \"{path}\"").WaitForExit();
        }

        [Fact]
        public void Search_ShowsTheSavedLaunchersAndGreysTheOthers()
        {
            // Rockstar's path is saved, but its file is created only later in the test, so the
            // first search shows it grey.
            SavePaths(steam: Launcher("Steam", "steam.exe"), rockstar: Path.Combine(Dir, "Rockstar", "LauncherPatcher.exe"));
            Open();

            Assert.Equal(White, Ui.Get(() => Pixel(Get<PictureBox>("SteamS").BackgroundImage).ToArgb()));
            Assert.Equal(Grey, Ui.Get(() => Pixel(Get<PictureBox>("RockstarS").BackgroundImage).ToArgb()));
            Assert.Equal(Grey, Ui.Get(() => Pixel(Get<PictureBox>("EpicS").BackgroundImage).ToArgb()));
            // Err keeps the last failure of the search.
            Assert.Equal("Не удалось найти путь DS4Windows", Ui.Get(() => Get<Label>("Err").Text));

            // The next search, every 10 s, finds a launcher installed meanwhile.
            Launcher("Rockstar", "LauncherPatcher.exe");
            // Calling the tick directly stands in for the 10 s wait.
            Call("timer2_Tick", null, EventArgs.Empty);
            Assert.Equal(White, Ui.Get(() => Pixel(Get<PictureBox>("RockstarS").BackgroundImage).ToArgb()));
        }

        [Fact]
        public void LeftClick_StartsTheLauncherOrTellsThatItRuns()
        {
            SavePaths(steam: Launcher("Steam", "steam.exe"));
            Open();

            Click(Get<PictureBox>("SteamS"), MouseButtons.Left);
            // The launcher starts asynchronously. Until its process exists, the second click would
            // start it again instead of giving the notice.
            Ui.WaitFor(() => Running("steam"));
            Click(Get<PictureBox>("SteamS"), MouseButtons.Left);
            WaitForNotice("Steam уже запущен");
        }

        [Fact]
        public void Dots_FollowTheProcessesAndXClosesThem()
        {
            // Started before the window opens, so the first dot refresh already sees the process.
            Process.Start(Launcher("Steam", "steam.exe"));
            Ui.WaitFor(() => Running("steam"));
            Open();

            // The tick refreshes the dots now rather than on the timer. Only Steam runs, so only
            // its dot is lime.
            Call("timer_Tick", null, EventArgs.Empty);
            Assert.Equal(Color.Lime.ToArgb(), Ui.Get(() => Pixel(Get<PictureBox>("pictureBox1").Image).ToArgb()));
            Assert.Equal(Color.Red.ToArgb(), Ui.Get(() => Pixel(Get<PictureBox>("pictureBox2").Image).ToArgb()));

            Ui.Run(() => Get<Button>("cSteam").PerformClick());
            Ui.WaitFor(() => !Running("steam"));
            WaitForNotice("Steam был закрыт");
            Call("timer_Tick", null, EventArgs.Empty);
            Assert.Equal(Color.Red.ToArgb(), Ui.Get(() => Pixel(Get<PictureBox>("pictureBox1").Image).ToArgb()));

            // With Steam gone, the same button only reports that there was nothing to close.
            Ui.Run(() => Get<Button>("cSteam").PerformClick());
            WaitForNotice("Steam не был запущен");
        }

        [Fact]
        public void Download_OpensThePageWhichMonoCannotHandOn()
        {
            Open();

            Assert.ThrowsAny<Win32Exception>(() => Ui.Run(() => Get<Button>("dSteam").PerformClick()));
        }

        [Fact]
        public void RightClick_UninstallsAfterYes()
        {
            string steam = Launcher("Steam", "steam.exe");
            Executable(Path.Combine(Dir, "Steam", "uninstall.exe"), "echo \"uninstall.exe $*\" >> \"$STUB_LOG\"");
            SavePaths(steam: steam, origin: Launcher("EA", "EADesktop.exe"));
            Open();

            Click(Get<PictureBox>("SteamS"), MouseButtons.Right);
            // Single also asserts that exactly one dialog is open. Controls[0] is its question and
            // Controls[1] is the button that confirms.
            var dialog = Ui.Get(() => Application.OpenForms.OfType<DialogWindow>().Single());
            Assert.Equal("Удалить Steam?", Ui.Get(() => dialog.Controls[0].Text));
            Ui.Run(() => ((Button)dialog.Controls[1]).PerformClick());
            Ui.WaitFor(() => StubLog().Contains("uninstall.exe"));

            // EA goes through WMI: its product leaves the repository, Epic's stays.
            Click(Get<PictureBox>("OriginS"), MouseButtons.Right);
            Ui.Run(() => ((Button)Application.OpenForms.OfType<DialogWindow>().Single().Controls[1]).PerformClick());
            WaitForNotice("EA app был удалён");
            Assert.DoesNotContain("EA app", File.ReadAllText(WmiPath));
            Assert.Contains("Epic Games Launcher", File.ReadAllText(WmiPath));

            // The product has already left the WMI repository, so a second uninstall finds
            // nothing.
            Click(Get<PictureBox>("OriginS"), MouseButtons.Right);
            Ui.Run(() => ((Button)Application.OpenForms.OfType<DialogWindow>().Single().Controls[1]).PerformClick());
            WaitForNotice("EA app не найден");
        }

        [Fact]
        public void DS4Windows_WritesProfilesWithItsVersionClosesAndDeletes()
        {
            // A real program file, so that it carries a file version as DS4Windows.exe does.
            string folder = Directory.CreateDirectory(Path.Combine(Dir, "DS4Windows", "Profiles")).Parent.FullName;
            string ds4w = Path.Combine(folder, "DS4Windows.exe");
            // Any managed assembly carries a file version; the xUnit one is at hand.
            File.Copy(typeof(Assert).Assembly.Location, ds4w);
            string version = FileVersionInfo.GetVersionInfo(ds4w).FileVersion;
            SavePaths(ds4w: ds4w);
            Open();
            PictureBox button = Get<PictureBox>("ds4windows");

            // XButton1 writes the profiles, XButton2 closes DS4Windows, and Right deletes the
            // folder.
            Click(button, MouseButtons.XButton1);
            WaitForNotice("Профили для DS4Windows\nбыли загружены");
            Assert.Contains($"app_version=\"{version}\"", File.ReadAllText(Path.Combine(folder, "Profiles", "Default.xml")));
            Assert.Contains($"app_version=\"{version}\"", File.ReadAllText(Path.Combine(folder, "Profiles", "xbox.xml")));

            Process.Start(Launcher("Running", "DS4Windows.exe"));
            Ui.WaitFor(() => Running("DS4Windows"));
            Click(button, MouseButtons.XButton2);
            Ui.WaitFor(() => !Running("DS4Windows"));

            // Posted rather than run: the right click opens a modal message box, and Ui.Run would
            // block until that box closes.
            Ui.Post(() => Invoke(button, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
            Ui.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"));
            // Setting DialogResult on a modal form closes it, answering Yes.
            Ui.Run(() => Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == "MessageBoxForm").DialogResult = DialogResult.Yes);
            Ui.WaitFor(() => !Directory.Exists(folder));
        }

        [Fact]
        public void BrowserButton_OpensClosesAndShowsItsKey()
        {
            // Regedit has never run: its key is not there yet.
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Applets\Regedit", false);
            Open();
            PictureBox browser = Get<PictureBox>("ExitBrowser");

            Click(browser, MouseButtons.Left);
            Ui.WaitFor(() => StubLog().Contains("browser"));

            // No chrome process exists yet, so this click only reports.
            Click(browser, MouseButtons.Right);
            WaitForNotice("Браузер не был открыт");
            Process.Start(Launcher("Chrome", "chrome"));
            Ui.WaitFor(() => Running("chrome"));
            Click(browser, MouseButtons.Right);
            Ui.WaitFor(() => !Running("chrome"));
            WaitForNotice("Браузер был закрыт");

            // Middle click stores LastKey, so regedit opens at that key, and then starts regedit.
            Click(browser, MouseButtons.Middle);
            Ui.WaitFor(() => StubLog().Contains("regedit"));
            using (var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Applets\Regedit"))
            {
                Assert.Equal(@"HKEY_CLASSES_ROOT\https\shell\open\command", key.GetValue("LastKey"));
            }
        }

        [Fact]
        public void ShutdownAndRestart_GoThroughCmd()
        {
            Open();

            Ui.Run(() => Get<Button>("shutdownPC").PerformClick());
            Ui.Run(() => Get<Button>("restartPC").PerformClick());
            Ui.WaitFor(() => StubLog().Contains("cmd /c shutdown /s /t 3") && StubLog().Contains("cmd /c shutdown /r /t 3"));
        }

        [Fact]
        public void MoreRDR_TellsWhenTheGameHasNoSettings()
        {
            Open();

            Ui.Run(() => Get<Button>("moreRDR").PerformClick());
            WaitForNotice("Файл настроек RDR 2 не найден");
        }
    }
}
