using System.Drawing;
using System.Windows.Forms;
using AppManager.Helpers;

namespace AppManager.Forms
{
    /// <summary>The program's name and version, and the check for updates</summary>
    public class AboutProgram : Form
    {
        public AboutProgram()
        {
            InitializeComponent();
            // Set after InitializeComponent, which creates lbVersion without text.
            lbVersion.Text = "Версия: " + CheckUpdater.curVersion;
        }

        private void InitializeComponent()
        {
            lbName = new Label();
            lbVersion = new Label();
            btnCheck = new Button();
            Clos = new Button();
            SuspendLayout();
            // 
            // lbName
            // 
            lbName.AutoSize = true;
            lbName.Font = new Font("MV Boli", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbName.ForeColor = Color.White;
            lbName.Location = new Point(12, 12);
            lbName.Name = "lbName";
            lbName.Text = "AppManager";
            // 
            // lbVersion
            // 
            lbVersion.AutoSize = true;
            lbVersion.ForeColor = Color.Red;
            lbVersion.Location = new Point(12, 44);
            lbVersion.Name = "lbVersion";
            // 
            // btnCheck
            // 
            btnCheck.FlatStyle = FlatStyle.Popup;
            btnCheck.ForeColor = Color.Green;
            btnCheck.Location = new Point(12, 74);
            btnCheck.Name = "btnCheck";
            btnCheck.Size = new Size(196, 30);
            btnCheck.Text = "Проверить обновления";
            btnCheck.Click += (s, e) => { CheckUpdater.CheckAndDownloadUpdate(); };
            // 
            // Clos
            // 
            Clos.FlatStyle = FlatStyle.Popup;
            Clos.ForeColor = Color.Red;
            Clos.Location = new Point(188, 1);
            Clos.Name = "Clos";
            Clos.Size = new Size(31, 28);
            Clos.Text = "X";
            Clos.Click += (s, e) => { Close(); };
            // 
            // AboutProgram
            // 
            BackColor = Color.Black;
            ClientSize = new Size(220, 116);
            Controls.Add(lbName);
            Controls.Add(lbVersion);
            Controls.Add(btnCheck);
            Controls.Add(Clos);
            FormBorderStyle = FormBorderStyle.None;
            Name = "AboutProgram";
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Paint += (s, e) => { Main.DrawRect(this, Color.Red, 0, 0); };
            ResumeLayout(false);
            PerformLayout();
        }

        private Label lbName;
        private Label lbVersion;
        private Button btnCheck;
        private Button Clos;
    }
}
