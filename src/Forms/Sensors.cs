using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using AppManager.Helpers;

namespace AppManager.Forms
{
    /// <summary>
    /// The temperatures window: a label for each thermal zone that WMI gives, in the stored text
    /// and background colours and Main.SensorsOpacity, refreshed every second.
    /// </summary>
    public class Sensors : Form
    {
        public Sensors()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timer = new Timer(components);
            SuspendLayout();
            // 
            // timer
            // 
            timer.Enabled = true;
            timer.Interval = 1000;
            timer.Tick += timer_Tick;
            // 
            // Sensors
            // 
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.None;
            Location = new Point(10, 10);
            Name = "Sensors";
            Padding = new Padding(0, 0, 5, 5);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Load += Sensors_Load;
            ResumeLayout(false);
        }

        private void Sensors_Load(object sender, EventArgs e)
        {
            // Colours and opacity are read only here, so a later change applies when the window is
            // opened again.
            BackColor = Color.FromArgb(Main.REDtemperatureBack, Main.GREENtemperatureBack, Main.BLUEtemperatureBack);
            Opacity = Main.SensorsOpacity;
            // Fills the labels at once instead of after the first second.
            timer_Tick(sender, e);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            List<string> lines = new List<string>();
            try
            {
                ManagementObjectSearcher mos = new ManagementObjectSearcher(@"root\WMI", "SELECT * FROM MSAcpi_ThermalZoneTemperature");
                foreach (ManagementObject mo in mos.Get())
                {
                    // CurrentTemperature is in tenths of a kelvin, e.g. 3232 is 50 °C.
                    lines.Add($"Датчик {lines.Count + 1}: {(uint)mo["CurrentTemperature"] / 10.0 - 273.15:0} °C");
                }
            }
            catch (Exception)
            {
                // Windows gives the thermal zones to administrators only.
                lines.Add("Датчики недоступны");
            }
            if (lines.Count == 0)
            {
                lines.Add("Датчики не найдены");
            }
            // Labels are added only when there are more lines than labels, 20 pixels apart, and
            // never removed.
            for (int i = Controls.Count; i < lines.Count; i++)
            {
                // The text colour is read when a label is made; existing labels keep theirs.
                Controls.Add(new Label()
                {
                    AutoSize = true,
                    ForeColor = Color.FromArgb(Main.REDtemperatureText, Main.GREENtemperatureText, Main.BLUEtemperatureText),
                    Location = new Point(5, 5 + 20 * i)
                });
            }
            // Labels beyond the current lines are blanked rather than removed.
            for (int i = 0; i < Controls.Count; i++)
            {
                Controls[i].Text = i < lines.Count ? lines[i] : "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private Timer timer;
    }
}
