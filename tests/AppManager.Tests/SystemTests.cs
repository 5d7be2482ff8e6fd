/*
 * Checks the About system panel and the Sensors window against the machine data in the file at
 * WmiPath, which a test can extend or trim before or during a run. Each test opens the main
 * window, shows the panel through ShowAboutSystem, and then reads label texts and form properties.
 * All control access goes through Ui.Run or Ui.Get.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RoundBut;
using Xunit;

namespace AppManager.Tests
{
    /// <summary>About system and the Sensors window, on the WMI stand-in</summary>
    public class SystemTests : WindowTest
    {
        /// <summary>
        /// Returns only once panelAboutSystem is visible, so callers can read its labels straight
        /// away.
        /// </summary>
        private void ShowAboutSystem()
        {
            Ui.Run(() => Get<RoundedButton>("roundedButton4").PerformClick());
            Ui.WaitFor(() => Get<Panel>("panelAboutSystem").Visible);
        }

        [Fact]
        public void AboutSystem_ShowsTheMachineOnce()
        {
            // A card reader without a card.
            File.AppendAllText(WmiPath, "\n[Win32_DiskDrive]\nstring Model = Generic Card Reader\nulong Size = null\n");
            // The extra drive entry is appended before Open, so the window finds it when it first
            // reads the machine data.
            Open();
            ShowAboutSystem();

            // Each video and drive entry ends with Environment.NewLine. The card reader with a
            // null Size still gets a line, reading 0 GB, rather than being left out.
            string[] expected =
            {
                "Microsoft Windows 10 Pro x64 ( build 19045 )",
                "ASUSTeK COMPUTER INC. PRIME B450M-A",
                "AMD Ryzen 5 3600 6-Core Processor\n6 ядер 12 потоков",
                "NVIDIA GeForce GTX 1650, 4095 MB (4 GB)" + Environment.NewLine,
                "DIMM 16 GB",
                "465 GB [Samsung SSD 860 EVO 500GB]" + Environment.NewLine + "0 GB [Generic Card Reader]" + Environment.NewLine
            };
            string[] labels = { "lbOS", "lbBB", "lbP", "lbV", "lbR", "lbHS" };
            Assert.Equal(expected, Ui.Get(() => labels.Select(l => Get<Label>(l).Text).ToArray()));

            // roundedButton1 leaves the panel. Showing it a second time must give the same texts,
            // so repeated visits replace the lines rather than appending a second copy.
            Ui.Run(() => Get<RoundedButton>("roundedButton1").PerformClick());
            ShowAboutSystem();
            Assert.Equal(expected, Ui.Get(() => labels.Select(l => Get<Label>(l).Text).ToArray()));
        }

        [Fact]
        public void Sensors_ShowTheTemperaturesInTheStoredLook()
        {
            // The look is stored and the key disposed before Open, so the Sensors window finds
            // these values when it is created.
            using (var settings = Settings())
            {
                settings.SetValue("textColor", "0,255,0");
                settings.SetValue("backColor", "0,0,255");
                settings.SetValue("SensorsOpacity", "0.5");
            }
            Open();
            ShowAboutSystem();
            Button toggle = Get<Button>("button2");

            Ui.Run(() => toggle.PerformClick());
            // The window is found by its name in Application.OpenForms, so the toggle must have
            // created and shown it.
            Form sensors = Ui.Get(() => Application.OpenForms["Sensors"]);
            // Each thermal zone in the data file gives one label: two zones, reading 40 and 50 °C.
            Assert.Equal(new[] { "Датчик 1: 40 °C", "Датчик 2: 50 °C" }, Ui.Get(() => sensors.Controls.OfType<Label>().Select(l => l.Text).ToArray()));
            Assert.Equal(Color.FromArgb(0, 255, 0), Ui.Get(() => sensors.Controls[0].ForeColor));
            Assert.Equal(Color.FromArgb(0, 0, 255), Ui.Get(() => sensors.BackColor));
            // Compared to two decimal places, because Form.Opacity can return a value slightly off
            // the one that was set.
            Assert.Equal(0.5, Ui.Get(() => sensors.Opacity), 2);

            // A machine whose WMI gives no thermal zone.
            File.WriteAllLines(WmiPath, File.ReadAllLines(WmiPath).Where(l => !l.Contains("MSAcpi") && !l.Contains("CurrentTemperature")));
            // Calls the private timer_Tick handler directly, so the refresh runs at once on the
            // edited file instead of waiting for the timer.
            Ui.Run(() => Invoke(sensors, "timer_Tick", null, EventArgs.Empty));
            // With no zone, the first control shows the not-found text instead of a reading.
            Assert.Equal("Датчики не найдены", Ui.Get(() => sensors.Controls[0].Text));

            // A second click on the same toggle closes the window and disposes it.
            Ui.Run(() => toggle.PerformClick());
            Assert.True(Ui.Get(() => sensors.IsDisposed));
        }
    }
}
