/*
 * Exercises the Settings panel's launcher paths, sensor colours, autorun and reset, checking each
 * both in the window and in the key that Settings opens. Values are written to the key before
 * ShowSettings so that the window reads them as it opens; actions then go through the UI thread
 * and the key is read back. Reopen closes and opens the main window to prove that stored values
 * are picked up by the next start. Run key changes are made under HKCU and are removed by the
 * tests themselves.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppManager.Forms;
using Microsoft.Win32;
using RoundBut;
using Xunit;

namespace AppManager.Tests
{
    /// <summary>The Settings panel</summary>
    public class SettingsTests : WindowTest
    {
        /// <summary>
        /// Waiting for panelSettings keeps tests from touching its controls before the panel switch
        /// has shown them.
        /// </summary>
        private void ShowSettings()
        {
            Open();
            Ui.Run(() => Get<RoundedButton>("roundedButton3").PerformClick());
            Ui.WaitFor(() => Get<Panel>("panelSettings").Visible);
        }

        /// <summary>
        /// SingleOrDefault gives null when no panel with that name is among the form's controls,
        /// which the tests use to prove a panel was closed; two panels with the same name would
        /// throw.
        /// </summary>
        private Panel ColorPanel(string name) => Ui.Get(() => Form.Controls.OfType<Panel>().SingleOrDefault(p => p.Name == name));

        [Fact]
        public void Paths_AreSavedAndServeTheNextStart()
        {
            // Launcher copies a real file into the test folder, so both paths exist on disk;
            // pRockstar starts empty, so only tb2 is set through the panel.
            string steam = Launcher("Steam", "steam.exe");
            string rockstar = Launcher("Rockstar", "LauncherPatcher.exe");
            using (var settings = Settings())
            {
                settings.SetValue("pSteam", steam);
                settings.SetValue("pRockstar", "");
            }
            ShowSettings();
            Button confirm = Get<Button>("btnConfirm");

            Assert.Equal(steam, Ui.Get(() => Get<TextBox>("tb1").Text));
            Ui.Run(() => { Get<TextBox>("tb2").Text = rockstar; confirm.PerformClick(); });
            // Right after the click the button reports success in green; it goes back to its
            // normal caption later, and the wait below allows up to 5000 ms for that.
            Assert.Equal("Применено!", Ui.Get(() => confirm.Text));
            Assert.Equal(Color.Green, Ui.Get(() => confirm.ForeColor));
            using (var settings = Settings())
            {
                Assert.Equal(rockstar, settings.GetValue("pRockstar"));
            }
            Ui.WaitFor(() => confirm.Text == "Применить", 5000);

            Reopen();
            Ui.Run(() => Get<RoundedButton>("roundedButton3").PerformClick());
            Assert.Equal(rockstar, Ui.Get(() => Get<TextBox>("tb2").Text));
            // ToArgb is compared because Color equality also compares names, and a pixel read from
            // a bitmap never equals the named Color.White; GetPixel reads point (1,1) of the
            // background image.
            Assert.Equal(Color.White.ToArgb(), Ui.Get(() => Pixel(Get<PictureBox>("RockstarS").BackgroundImage).ToArgb()));
        }

        [Fact]
        public void SensorColours_AreCheckedStoredAndApplied()
        {
            using (var settings = Settings())
            {
                // Colours are stored as three comma-separated components, the same form that is
                // read back at the end.
                settings.SetValue("textColor", "255,165,0");
                settings.SetValue("backColor", "0,0,0");
            }
            ShowSettings();
            // button2 opens the Sensors form, taken from OpenForms by name so that its labels can
            // be checked after the colours change.
            Ui.Run(() => Invoke(Get<Button>("button2"), "OnClick", EventArgs.Empty));
            Form sensors = Ui.Get(() => Application.OpenForms["Sensors"]);
            PictureBox text = Get<PictureBox>("pbText");

            Ui.Run(() => Invoke(text, "OnClick", EventArgs.Empty));
            var boxes = Ui.Get(() => ColorPanel("panelTextColor").Controls.OfType<TextBox>().ToList());
            Ui.Run(() => { boxes[0].Text = "300"; boxes[1].Text = "128"; boxes[2].Text = "1234"; });
            // Over 255 becomes 0, a fourth digit is dropped and 123 stays.
            Assert.Equal(new[] { "0", "128", "123" }, Ui.Get(() => boxes.Select(b => b.Text).ToArray()));
            // The preview colour follows the boxes at once, before the panel is closed.
            Assert.Equal(Color.FromArgb(0, 128, 123), Ui.Get(() => text.BackColor));
            // A second click on the same picture closes its panel, which ColorPanel then no longer
            // finds.
            Ui.Run(() => Invoke(text, "OnClick", EventArgs.Empty));
            Assert.Null(ColorPanel("panelTextColor"));

            // The background panel is closed by a click elsewhere; an empty box becomes 0.
            Ui.Run(() => Invoke(Get<PictureBox>("pbBack"), "OnClick", EventArgs.Empty));
            // boxes is rebound to the background panel's own boxes, because the previous list
            // belongs to the closed text panel.
            boxes = Ui.Get(() => ColorPanel("panelBackColor").Controls.OfType<TextBox>().ToList());
            Ui.Run(() => { boxes[0].Text = "10"; boxes[1].Text = ""; boxes[2].Text = "30"; });
            // A left click on the form itself, not on a control, is what closes the open panel.
            Click(Form, MouseButtons.Left);
            Assert.Null(ColorPanel("panelBackColor"));

            // Closing each panel is what writes its colour to the key.
            using (var settings = Settings())
            {
                Assert.Equal("0,128,123", settings.GetValue("textColor"));
                Assert.Equal("10,0,30", settings.GetValue("backColor"));
            }
            // Every label on Sensors takes the text colour and the form takes the background
            // colour, so an already open Sensors window is updated without reopening.
            Assert.All(Ui.Get(() => sensors.Controls.OfType<Label>().Select(l => l.ForeColor).ToList()), c => Assert.Equal(Color.FromArgb(0, 128, 123), c));
            Assert.Equal(Color.FromArgb(10, 0, 30), Ui.Get(() => sensors.BackColor));
        }

        [Fact]
        public void Autorun_AddsAndRemovesTheRunValue()
        {
            using (var settings = Settings())
            {
                // Autorun starts as false, so the first click turns it on.
                settings.SetValue("Autorun", "false");
            }
            ShowSettings();
            CheckBox autorun = Get<CheckBox>("chk_Autorun");
            const string run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            // The Run key is created first so that OpenSubKey below returns a key and not null,
            // whether or not the program has written to it.
            Registry.CurrentUser.CreateSubKey(run).Dispose();

            // OnClick is invoked instead of setting Checked, so that the program's click handler
            // runs and writes or deletes the Run value.
            Ui.Run(() => Invoke(autorun, "OnClick", EventArgs.Empty));
            WaitForNotice("AppManager был добавлен в автозапуск");
            using (var key = Registry.CurrentUser.OpenSubKey(run))
            {
                // The stored value is compared with Application.ExecutablePath of this same
                // process.
                Assert.Equal(Application.ExecutablePath, key.GetValue("AppManager"));
            }

            Ui.Run(() => Invoke(autorun, "OnClick", EventArgs.Empty));
            WaitForNotice("AppManager был убран из автозапуска");
            using (var key = Registry.CurrentUser.OpenSubKey(run))
            {
                Assert.Null(key.GetValue("AppManager"));
            }
            Reopen();
            // After a restart the box is unticked, so the window's start state follows the stored
            // setting.
            Assert.False(Ui.Get(() => Get<CheckBox>("chk_Autorun").Checked));
        }

        [Fact]
        public void Reset_OpensOptionsWhichRestoresTheDefaults()
        {
            using (var settings = Settings())
            {
                // first is false, so Options does not open by itself at ShowSettings, as the next
                // assertion checks; the other values are set away from their defaults so that the
                // reset has something to restore.
                settings.SetValue("first", "false");
                settings.SetValue("backColor", "1,2,3");
                settings.SetValue("SensorsOpacity", "0.3");
                settings.SetValue("Autorun", "false");
            }
            ShowSettings();
            Assert.Null(Ui.Get(() => Application.OpenForms["Options"]));
            CheckBox autorun = Get<CheckBox>("chk_Autorun");
            const string run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            Registry.CurrentUser.CreateSubKey(run).Dispose();
            // Autorun ticked before the reset, as a user does it.
            Ui.Run(() => Invoke(autorun, "OnClick", EventArgs.Empty));
            WaitForNotice("AppManager был добавлен в автозапуск");

            Ui.Run(() => Get<Button>("btnReset").PerformClick());
            // Options opening marks the end of the reset, so the key can be read right after this
            // wait.
            Ui.WaitFor(() => Application.OpenForms["Options"] != null);
            using (var settings = Settings())
            {
                Assert.Equal("0,0,0", settings.GetValue("backColor"));
                Assert.Equal(0.8, Convert.ToDouble(settings.GetValue("SensorsOpacity")));
                Assert.Equal("false", settings.GetValue("Autorun"));
                // first stays false after the reset.
                Assert.Equal("false", settings.GetValue("first"));
            }
            using (var key = Registry.CurrentUser.OpenSubKey(run))
            {
                // The Run value added before the reset is gone, so the reset also removes autorun
                // from the Run key.
                Assert.Null(key.GetValue("AppManager"));
            }
        }
    }
}
