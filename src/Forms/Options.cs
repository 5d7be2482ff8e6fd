using System;
using System.Drawing;
using System.Windows.Forms;
using AppManager.Helpers;

namespace AppManager.Forms
{
    /// <summary>
    /// The first-start window, opened again by Сброс: it puts the main settings back to their
    /// defaults and marks the first start as done.
    /// </summary>
    public class Options : Form
    {
        public Options()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lbText = new Label();
            btnOK = new Button();
            SuspendLayout();
            // 
            // lbText
            // 
            lbText.AutoSize = true;
            lbText.ForeColor = Color.White;
            lbText.Location = new Point(12, 12);
            lbText.Name = "lbText";
            lbText.Text = "Основные параметры программы\nустановлены по умолчанию:\nцвета и прозрачность окна датчиков,\nочистка ОЗУ при 70%,\nавтозапуск выключен";
            // 
            // btnOK
            // 
            btnOK.FlatStyle = FlatStyle.Popup;
            btnOK.ForeColor = Color.Green;
            btnOK.Location = new Point(12, 110);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(100, 28);
            btnOK.Text = "OK";
            btnOK.Click += (s, e) => { Close(); };
            // 
            // Options
            // 
            BackColor = Color.Black;
            ClientSize = new Size(280, 150);
            Controls.Add(lbText);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Options";
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Paint += (s, e) => { Main.DrawRect(this, Color.Red, 0, 0); };
            Load += Options_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Runs on every opening, so the defaults are written again before OK is pressed.
        /// </summary>
        private void Options_Load(object sender, EventArgs e)
        {
            RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "textColor", "255,165,0", true, "");
            RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "backColor", "0,0,0", true, "");
            RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "SensorsOpacity", 0.80, true, "");
            RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "limitRAMValue", 70, true, "");
            RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "Autorun", "false", true, "");
            // Autorun "false" alone would leave the Run key entry that starts the program with
            // Windows.
            RegWork.Delete(RegWork.RegistryMode.CurrentUser, "AppManager", false, false, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
            // Written last, so the first start counts as done only after the defaults are stored.
            RegWork.SetOpen(RegWork.RegistryMode.CurrentUser, "first", "false", true, "");
        }

        private Label lbText;
        private Button btnOK;
    }
}
