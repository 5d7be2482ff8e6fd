using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AppManager.Helpers;

namespace AppManager
{
    /// <summary>
    /// A small borderless topmost notice in the lower right corner of the screen. Notices stack
    /// upwards: Main.height is the distance from the bottom where the next one goes.
    /// </summary>
    public class Notyfication : Form
    {
        public Notyfication()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lbText = new Label();
            SuspendLayout();
            // 
            // lbText
            // 
            lbText.AutoSize = true;
            lbText.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lbText.ForeColor = Color.White;
            lbText.Location = new Point(8, 8);
            lbText.MaximumSize = new Size(320, 0);
            lbText.Name = "lbText";
            // 
            // Notyfication
            // 
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.Black;
            Controls.Add(lbText);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Notyfication";
            Padding = new Padding(0, 0, 8, 8);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Paint += (s, e) => { e.Graphics.DrawRectangle(Pens.Red, 0, 0, Width - 1, Height - 1); };
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>Shows the notice for ms milliseconds</summary>
        /// <param name="text">Text of the notice</param>
        /// <param name="isError">Error text is red</param>
        /// <param name="ms">How long it stays</param>
        public void Loading(string text, bool isError, int ms = 3500)
        {
            // A notice from another thread is made on the main window's thread, which runs the
            // message loop; before the main window has a handle it is shown where it was raised.
            Form owner = Application.OpenForms.OfType<AppManager>().FirstOrDefault(f => f.IsHandleCreated);
            if (owner != null && owner.InvokeRequired)
            {
                owner.BeginInvoke(new Action(() => new Notyfication().Loading(text, isError, ms)));
                return;
            }
            lbText.Text = text;
            lbText.ForeColor = isError ? Color.Red : Color.White;
            Appear(ms);
        }

        /// <summary>The notice of a new version; a click on it updates the program</summary>
        public void LoadingAvaiableUpdate()
        {
            lbText.Text = $"Доступна новая версия программы: {CheckUpdater.readVersion}\nНажмите сюда, чтобы обновить";
            lbText.ForeColor = Color.LimeGreen;
            Cursor = Cursors.Hand;
            Click += (s, e) => { CheckUpdater.ManualUpdate(); };
            lbText.Click += (s, e) => { CheckUpdater.ManualUpdate(); };
            Appear(15000);
        }

        private async void Appear(int ms)
        {
            Show();
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            int place = Height + 5;
            Location = new Point(area.Right - Width - 10, area.Bottom - Main.height - Height);
            Main.height += place;
            Main.FadeIn(this);
            await Task.Delay(ms);
            Main.FadeIn(this, false);
            while (Opacity > 0)
            {
                await Task.Delay(10);
            }
            Main.height -= place;
            Close();
        }

        private Label lbText;
    }
}
