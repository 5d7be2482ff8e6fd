using System.Drawing;
using System.Windows.Forms;
using AppManager.Helpers;

namespace AppManager.Forms
{
    /// <summary>Asks whether a launcher should be uninstalled</summary>
    public class DialogWindow : Form
    {
        public DialogWindow()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lbQuestion = new Label();
            btnYes = new Button();
            btnNo = new Button();
            SuspendLayout();
            // 
            // lbQuestion
            // 
            lbQuestion.AutoSize = true;
            lbQuestion.ForeColor = Color.White;
            lbQuestion.Location = new Point(12, 14);
            lbQuestion.Name = "lbQuestion";
            // 
            // btnYes
            // 
            btnYes.FlatStyle = FlatStyle.Popup;
            btnYes.ForeColor = Color.Red;
            btnYes.Location = new Point(12, 48);
            btnYes.Name = "btnYes";
            btnYes.Size = new Size(100, 28);
            btnYes.Text = "Да";
            // 
            // btnNo
            // 
            btnNo.FlatStyle = FlatStyle.Popup;
            btnNo.ForeColor = Color.Green;
            btnNo.Location = new Point(128, 48);
            btnNo.Name = "btnNo";
            btnNo.Size = new Size(100, 28);
            btnNo.Text = "Нет";
            btnNo.Click += (s, e) => { Close(); };
            // 
            // DialogWindow
            // 
            BackColor = Color.Black;
            ClientSize = new Size(240, 88);
            Controls.Add(lbQuestion);
            Controls.Add(btnYes);
            Controls.Add(btnNo);
            FormBorderStyle = FormBorderStyle.None;
            Name = "DialogWindow";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Paint += (s, e) => { Main.DrawRect(this, Color.Red, 0, 0); };
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>Asks about one launcher; Yes uninstalls it</summary>
        /// <param name="text">The launcher's name and a question mark, e.g. "Steam?"</param>
        public void Loading(string text)
        {
            lbQuestion.Text = "Удалить " + text;
            // Yes drops the last character, the question mark, before uninstalling: "Steam?"
            // uninstalls "Steam". An empty text throws when Yes is clicked.
            btnYes.Click += (s, e) => { Close(); Main.UninstallMethod(text.Remove(text.Length - 1)); };
            Show();
        }

        private Label lbQuestion;
        private Button btnYes;
        private Button btnNo;
    }
}
