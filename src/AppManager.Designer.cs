namespace AppManager
{
    using Microsoft.CSharp;
    using RoundBut;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization.Json;
    using System.Windows.Forms;

    public partial class AppManager : Form
    {
        #region Ручной код компонента
        /// <summary>
        /// Builds the borderless window; panelApps starts visible while panelNetwork, panelSettings
        /// and panelAboutSystem start hidden and share roughly the same area.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppManager));
            min = new Button();
            cSteam = new Button();
            dSteam = new Button();
            cRockstar = new Button();
            dRockstar = new Button();
            cOrigin = new Button();
            dOrigin = new Button();
            cDiscord = new Button();
            dDiscord = new Button();
            cUplay = new Button();
            dUplay = new Button();
            AppMan = new Label();
            cEpic = new Button();
            dEpic = new Button();
            textBox1 = new TextBox();
            Clear = new Button();
            Copy = new Button();
            searchR = new Button();
            searchBr = new Button();
            moreRDR = new Button();
            moreGTA = new Button();
            timer = new System.Windows.Forms.Timer(components);
            timerFade = new System.Windows.Forms.Timer(components);
            Ipaddres = new Label();
            Err = new Label();
            timer1 = new System.Windows.Forms.Timer(components);
            searchApps = new Button();
            notifyIcon1 = new NotifyIcon(components);
            contextMenuStrip1 = new ContextMenuStrip(components);
            percent50 = new ToolStripMenuItem();
            percent60 = new ToolStripMenuItem();
            percent70 = new ToolStripMenuItem();
            percent80 = new ToolStripMenuItem();
            percent90 = new ToolStripMenuItem();
            percent100 = new ToolStripMenuItem();
            openFileDialog1 = new OpenFileDialog();
            shutdownPC = new Button();
            timer2 = new System.Windows.Forms.Timer(components);
            panel1 = new Panel();
            panel2 = new Panel();
            label1 = new Label();
            restartPC = new Button();
            toolTip1 = new ToolTip(components);
            ds4windows = new PictureBox();
            OriginS = new PictureBox();
            UplayS = new PictureBox();
            EpicS = new PictureBox();
            DiscordS = new PictureBox();
            RockstarS = new PictureBox();
            SteamS = new PictureBox();
            pictureBox8 = new PictureBox();
            pictureBox7 = new PictureBox();
            pictureBox6 = new PictureBox();
            pictureBox5 = new PictureBox();
            pictureBox4 = new PictureBox();
            pictureBox3 = new PictureBox();
            pictureBox2 = new PictureBox();
            pictureBox1 = new PictureBox();
            GTAVcrash = new Button();
            RDR2Crash = new Button();
            aboutProgram = new Button();
            ExitBrowser = new PictureBox();
            panelApps = new Panel();
            panelNetwork = new Panel();
            label12 = new Label();
            label19 = new Label();
            label10 = new Label();
            label11 = new Label();
            label16 = new Label();
            label22 = new Label();
            label27 = new Label();
            label15 = new Label();
            button3 = new Button();
            textBox2 = new TextBox();
            label9 = new Label();
            label4 = new Label();
            label3 = new Label();
            label5 = new Label();
            turnInet = new Button();
            panelSettings = new Panel();
            pb_BlueWhite = new PictureBox();
            pb_GreenYellow = new PictureBox();
            pb_ClassicTheme = new PictureBox();
            chk_Autorun = new CheckBox();
            label2 = new Label();
            comboBox1 = new ComboBox();
            label6 = new Label();
            label7 = new Label();
            pbBack = new PictureBox();
            pbText = new PictureBox();
            pb7 = new PictureBox();
            tb7 = new TextBox();
            inet = new Label();
            btnReset = new Button();
            pb6 = new PictureBox();
            pb5 = new PictureBox();
            pb4 = new PictureBox();
            pb3 = new PictureBox();
            pb2 = new PictureBox();
            pb1 = new PictureBox();
            btnConfirm = new Button();
            tb6 = new TextBox();
            tb5 = new TextBox();
            tb4 = new TextBox();
            tb3 = new TextBox();
            tb2 = new TextBox();
            tb1 = new TextBox();
            panelAboutSystem = new Panel();
            button2 = new Button();
            lbHS = new Label();
            lbR = new Label();
            lbV = new Label();
            lbP = new Label();
            lbBB = new Label();
            lbOS = new Label();
            label8 = new Label();
            label13 = new Label();
            label14 = new Label();
            label17 = new Label();
            label18 = new Label();
            label23 = new Label();
            Clos = new Button();
            lbl_offline_mode = new Label();
            roundedButton1 = new RoundedButton();
            roundedButton4 = new RoundedButton();
            roundedButton3 = new RoundedButton();
            roundedButton2 = new RoundedButton();
            bw_RAMnotifyIconThread = new System.ComponentModel.BackgroundWorker();
            contextMenuStrip1.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ds4windows).BeginInit();
            ((System.ComponentModel.ISupportInitialize)OriginS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)UplayS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EpicS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DiscordS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RockstarS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SteamS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ExitBrowser).BeginInit();
            panelApps.SuspendLayout();
            panelNetwork.SuspendLayout();
            panelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pb_BlueWhite).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pb_GreenYellow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pb_ClassicTheme).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbBack).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbText).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pb7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pb6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pb5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pb4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pb3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pb2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pb1).BeginInit();
            panelAboutSystem.SuspendLayout();
            SuspendLayout();
            // 
            // min
            // 
            min.FlatStyle = FlatStyle.Popup;
            min.ForeColor = Color.White;
            min.Location = new Point(612, 1);
            min.Margin = new Padding(3, 2, 3, 2);
            min.Name = "min";
            min.Size = new Size(32, 28);
            min.TabIndex = 1;
            min.Text = "_";
            min.UseVisualStyleBackColor = true;
            min.Click += min_Click;
            min.MouseEnter += min_MouseEnter;
            min.MouseLeave += min_MouseLeave;
            // 
            // cSteam
            // 
            cSteam.FlatStyle = FlatStyle.Popup;
            cSteam.ForeColor = Color.Red;
            cSteam.Location = new Point(125, 18);
            cSteam.Margin = new Padding(3, 2, 3, 2);
            cSteam.Name = "cSteam";
            cSteam.Size = new Size(23, 23);
            cSteam.TabIndex = 5;
            cSteam.Text = "X";
            cSteam.UseVisualStyleBackColor = true;
            cSteam.Click += cSteam_Click;
            // 
            // dSteam
            // 
            dSteam.FlatStyle = FlatStyle.Popup;
            dSteam.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            dSteam.ForeColor = Color.Green;
            dSteam.Location = new Point(125, 46);
            dSteam.Margin = new Padding(3, 2, 3, 2);
            dSteam.Name = "dSteam";
            dSteam.Size = new Size(23, 23);
            dSteam.TabIndex = 6;
            dSteam.Text = "⭳";
            dSteam.UseVisualStyleBackColor = true;
            dSteam.Click += dSteam_Click;
            // 
            // cRockstar
            // 
            cRockstar.FlatStyle = FlatStyle.Popup;
            cRockstar.ForeColor = Color.Red;
            cRockstar.Location = new Point(124, 74);
            cRockstar.Margin = new Padding(3, 2, 3, 2);
            cRockstar.Name = "cRockstar";
            cRockstar.Size = new Size(23, 23);
            cRockstar.TabIndex = 8;
            cRockstar.Text = "X";
            cRockstar.UseVisualStyleBackColor = true;
            cRockstar.Click += cRockstar_Click;
            // 
            // dRockstar
            // 
            dRockstar.FlatStyle = FlatStyle.Popup;
            dRockstar.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            dRockstar.ForeColor = Color.Green;
            dRockstar.Location = new Point(124, 101);
            dRockstar.Margin = new Padding(3, 2, 3, 2);
            dRockstar.Name = "dRockstar";
            dRockstar.Size = new Size(23, 23);
            dRockstar.TabIndex = 9;
            dRockstar.Text = "⭳";
            dRockstar.UseVisualStyleBackColor = true;
            dRockstar.Click += dRockstar_Click;
            // 
            // cOrigin
            // 
            cOrigin.FlatStyle = FlatStyle.Popup;
            cOrigin.ForeColor = Color.Red;
            cOrigin.Location = new Point(124, 130);
            cOrigin.Margin = new Padding(3, 2, 3, 2);
            cOrigin.Name = "cOrigin";
            cOrigin.Size = new Size(23, 23);
            cOrigin.TabIndex = 11;
            cOrigin.Text = "X";
            cOrigin.UseVisualStyleBackColor = true;
            cOrigin.Click += cOrigin_Click;
            // 
            // dOrigin
            // 
            dOrigin.FlatStyle = FlatStyle.Popup;
            dOrigin.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            dOrigin.ForeColor = Color.Green;
            dOrigin.Location = new Point(124, 158);
            dOrigin.Margin = new Padding(3, 2, 3, 2);
            dOrigin.Name = "dOrigin";
            dOrigin.Size = new Size(23, 23);
            dOrigin.TabIndex = 12;
            dOrigin.Text = "⭳";
            dOrigin.UseVisualStyleBackColor = true;
            dOrigin.Click += dOrigin_Click;
            // 
            // cDiscord
            // 
            cDiscord.FlatStyle = FlatStyle.Popup;
            cDiscord.ForeColor = Color.Red;
            cDiscord.Location = new Point(256, 15);
            cDiscord.Margin = new Padding(3, 2, 3, 2);
            cDiscord.Name = "cDiscord";
            cDiscord.Size = new Size(23, 23);
            cDiscord.TabIndex = 14;
            cDiscord.Text = "X";
            cDiscord.UseVisualStyleBackColor = true;
            cDiscord.Click += cDiscord_Click;
            // 
            // dDiscord
            // 
            dDiscord.FlatStyle = FlatStyle.Popup;
            dDiscord.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            dDiscord.ForeColor = Color.Green;
            dDiscord.Location = new Point(256, 46);
            dDiscord.Margin = new Padding(3, 2, 3, 2);
            dDiscord.Name = "dDiscord";
            dDiscord.Size = new Size(23, 23);
            dDiscord.TabIndex = 15;
            dDiscord.Text = "⭳";
            dDiscord.UseVisualStyleBackColor = true;
            dDiscord.Click += dDiscord_Click;
            // 
            // cUplay
            // 
            cUplay.FlatStyle = FlatStyle.Popup;
            cUplay.ForeColor = Color.Red;
            cUplay.Location = new Point(256, 74);
            cUplay.Margin = new Padding(3, 2, 3, 2);
            cUplay.Name = "cUplay";
            cUplay.Size = new Size(23, 23);
            cUplay.TabIndex = 17;
            cUplay.Text = "X";
            cUplay.UseVisualStyleBackColor = true;
            cUplay.Click += cUplay_Click;
            // 
            // dUplay
            // 
            dUplay.FlatStyle = FlatStyle.Popup;
            dUplay.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            dUplay.ForeColor = Color.Green;
            dUplay.Location = new Point(256, 101);
            dUplay.Margin = new Padding(3, 2, 3, 2);
            dUplay.Name = "dUplay";
            dUplay.Size = new Size(23, 23);
            dUplay.TabIndex = 18;
            dUplay.Text = "⭳";
            dUplay.UseVisualStyleBackColor = true;
            dUplay.Click += dUplay_Click;
            // 
            // AppMan
            // 
            AppMan.AutoSize = true;
            AppMan.Font = new Font("MV Boli", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            AppMan.ForeColor = Color.White;
            AppMan.Location = new Point(12, 9);
            AppMan.Name = "AppMan";
            AppMan.Size = new Size(106, 22);
            AppMan.TabIndex = 21;
            AppMan.Text = "AppManager";
            AppMan.DoubleClick += AppMan_DoubleClick;
            // 
            // cEpic
            // 
            cEpic.FlatStyle = FlatStyle.Popup;
            cEpic.ForeColor = Color.Red;
            cEpic.Location = new Point(256, 130);
            cEpic.Margin = new Padding(3, 2, 3, 2);
            cEpic.Name = "cEpic";
            cEpic.Size = new Size(23, 23);
            cEpic.TabIndex = 28;
            cEpic.Text = "X";
            cEpic.UseVisualStyleBackColor = true;
            cEpic.Click += cEpic_Click;
            // 
            // dEpic
            // 
            dEpic.FlatStyle = FlatStyle.Popup;
            dEpic.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            dEpic.ForeColor = Color.Green;
            dEpic.Location = new Point(256, 158);
            dEpic.Margin = new Padding(3, 2, 3, 2);
            dEpic.Name = "dEpic";
            dEpic.Size = new Size(23, 23);
            dEpic.TabIndex = 29;
            dEpic.Text = "⭳";
            dEpic.UseVisualStyleBackColor = true;
            dEpic.Click += dEpic_Click;
            // 
            // textBox1
            // 
            textBox1.BackColor = Color.Black;
            textBox1.ForeColor = Color.White;
            textBox1.Location = new Point(128, 217);
            textBox1.Margin = new Padding(3, 2, 3, 2);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(196, 22);
            textBox1.TabIndex = 30;
            // 
            // Clear
            // 
            Clear.FlatStyle = FlatStyle.Popup;
            Clear.Font = new Font("Impact", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            Clear.ForeColor = Color.Green;
            Clear.Location = new Point(127, 244);
            Clear.Margin = new Padding(3, 2, 3, 2);
            Clear.Name = "Clear";
            Clear.Size = new Size(80, 32);
            Clear.TabIndex = 31;
            Clear.Text = "Очистить";
            Clear.UseVisualStyleBackColor = true;
            Clear.Click += Clear_Click;
            // 
            // Copy
            // 
            Copy.FlatStyle = FlatStyle.Popup;
            Copy.Font = new Font("Tahoma", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Copy.ForeColor = Color.Teal;
            Copy.Location = new Point(225, 245);
            Copy.Margin = new Padding(3, 2, 3, 2);
            Copy.Name = "Copy";
            Copy.Size = new Size(103, 30);
            Copy.TabIndex = 32;
            Copy.Text = "Копировать";
            Copy.UseVisualStyleBackColor = true;
            Copy.Click += Copy_Click;
            // 
            // searchR
            // 
            searchR.FlatStyle = FlatStyle.Popup;
            searchR.Font = new Font("Impact", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            searchR.ForeColor = Color.FromArgb(192, 64, 0);
            searchR.Location = new Point(317, 32);
            searchR.Margin = new Padding(3, 2, 3, 2);
            searchR.Name = "searchR";
            searchR.Size = new Size(75, 30);
            searchR.TabIndex = 33;
            searchR.Text = "Поиск R*";
            searchR.UseVisualStyleBackColor = true;
            searchR.Click += searchR_Click;
            // 
            // searchBr
            // 
            searchBr.FlatStyle = FlatStyle.Popup;
            searchBr.ForeColor = SystemColors.HotTrack;
            searchBr.Location = new Point(331, 217);
            searchBr.Margin = new Padding(3, 2, 3, 2);
            searchBr.Name = "searchBr";
            searchBr.Size = new Size(27, 23);
            searchBr.TabIndex = 34;
            searchBr.Text = "🔎";
            searchBr.UseVisualStyleBackColor = true;
            searchBr.Click += searchBr_Click;
            // 
            // moreRDR
            // 
            moreRDR.FlatStyle = FlatStyle.Popup;
            moreRDR.Font = new Font("Microsoft Sans Serif", 9.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            moreRDR.ForeColor = Color.Red;
            moreRDR.Location = new Point(389, 27);
            moreRDR.Margin = new Padding(3, 2, 3, 2);
            moreRDR.Name = "moreRDR";
            moreRDR.Size = new Size(23, 23);
            moreRDR.TabIndex = 37;
            moreRDR.Text = ">";
            moreRDR.UseVisualStyleBackColor = true;
            moreRDR.Click += moreRDR_Click;
            // 
            // moreGTA
            // 
            moreGTA.Enabled = false;
            moreGTA.FlatStyle = FlatStyle.Popup;
            moreGTA.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            moreGTA.ForeColor = Color.FromArgb(0, 192, 0);
            moreGTA.Location = new Point(223, 16);
            moreGTA.Margin = new Padding(3, 2, 3, 2);
            moreGTA.Name = "moreGTA";
            moreGTA.Size = new Size(23, 23);
            moreGTA.TabIndex = 38;
            moreGTA.Text = ">";
            moreGTA.UseVisualStyleBackColor = true;
            moreGTA.Click += moreGTA_Click;
            // 
            // timer
            // 
            timer.Enabled = true;
            timer.Interval = 2000;
            timer.Tick += timer_Tick;
            // 
            // timerFade
            // 
            timerFade.Enabled = true;
            timerFade.Interval = 30;
            timerFade.Tick += timerFade_Tick;
            // 
            // Ipaddres
            // 
            Ipaddres.AutoSize = true;
            Ipaddres.ForeColor = Color.Aqua;
            Ipaddres.Location = new Point(32, 46);
            Ipaddres.Name = "Ipaddres";
            Ipaddres.Size = new Size(0, 16);
            Ipaddres.TabIndex = 53;
            // 
            // Err
            // 
            Err.AutoSize = true;
            Err.ForeColor = Color.Red;
            Err.Location = new Point(32, 42);
            Err.Name = "Err";
            Err.Size = new Size(0, 16);
            Err.TabIndex = 54;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 5000;
            timer1.Tick += timer1_Tick;
            // 
            // searchApps
            // 
            searchApps.FlatStyle = FlatStyle.Popup;
            searchApps.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            searchApps.ForeColor = Color.Lime;
            searchApps.Location = new Point(279, 62);
            searchApps.Margin = new Padding(3, 2, 3, 2);
            searchApps.Name = "searchApps";
            searchApps.Size = new Size(124, 41);
            searchApps.TabIndex = 65;
            searchApps.Text = "Search Apps";
            searchApps.UseVisualStyleBackColor = true;
            searchApps.Click += searchApps_Click;
            // 
            // notifyIcon1
            // 
            notifyIcon1.ContextMenuStrip = contextMenuStrip1;
            notifyIcon1.Icon = ((Icon)(resources.GetObject("notifyIcon1.Icon")));
            notifyIcon1.Text = "Очистка ОЗУ";
            notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new Size(20, 20);
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { percent50, percent60, percent70, percent80, percent90, percent100 });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.RenderMode = ToolStripRenderMode.Professional;
            contextMenuStrip1.Size = new Size(242, 148);
            // 
            // percent50
            // 
            percent50.CheckOnClick = true;
            percent50.Name = "percent50";
            percent50.Size = new Size(241, 24);
            percent50.Text = "Очистить при 50%";
            // 
            // percent60
            // 
            percent60.CheckOnClick = true;
            percent60.Name = "percent60";
            percent60.Size = new Size(241, 24);
            percent60.Text = "Очистить при 60%";
            // 
            // percent70
            // 
            percent70.CheckOnClick = true;
            percent70.Name = "percent70";
            percent70.Size = new Size(241, 24);
            percent70.Text = "Очистить при 70%";
            // 
            // percent80
            // 
            percent80.CheckOnClick = true;
            percent80.Name = "percent80";
            percent80.Size = new Size(241, 24);
            percent80.Text = "Очистить при 80%";
            // 
            // percent90
            // 
            percent90.CheckOnClick = true;
            percent90.Name = "percent90";
            percent90.Size = new Size(241, 24);
            percent90.Text = "Очистить при 90%";
            // 
            // percent100
            // 
            percent100.BackColor = Color.Black;
            percent100.ForeColor = Color.White;
            percent100.Name = "percent100";
            percent100.Size = new Size(241, 24);
            percent100.Text = "Отключить автоочистку";
            // 
            // openFileDialog1
            // 
            openFileDialog1.DefaultExt = "exe";
            openFileDialog1.FileName = "openFileDialog1";
            openFileDialog1.Title = "Choose file";
            // 
            // shutdownPC
            // 
            shutdownPC.FlatStyle = FlatStyle.Popup;
            shutdownPC.Font = new Font("MV Boli", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            shutdownPC.ForeColor = Color.Red;
            shutdownPC.Location = new Point(309, 143);
            shutdownPC.Margin = new Padding(3, 2, 3, 2);
            shutdownPC.Name = "shutdownPC";
            shutdownPC.Size = new Size(139, 34);
            shutdownPC.TabIndex = 68;
            shutdownPC.Text = "Выключить ПК";
            shutdownPC.UseVisualStyleBackColor = true;
            shutdownPC.Click += shutdownPC_Click;
            // 
            // timer2
            // 
            timer2.Enabled = true;
            timer2.Interval = 10000;
            timer2.Tick += timer2_Tick;
            // 
            // panel1
            // 
            panel1.BackColor = Color.Black;
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(searchApps);
            panel1.Controls.Add(Err);
            panel1.Controls.Add(Ipaddres);
            panel1.Controls.Add(searchR);
            panel1.Controls.Add(moreGTA);
            panel1.Location = new Point(16, 455);
            panel1.Margin = new Padding(3, 2, 3, 2);
            panel1.Name = "panel1";
            panel1.Size = new Size(661, 267);
            panel1.TabIndex = 69;
            // 
            // panel2
            // 
            panel2.AllowDrop = true;
            panel2.Controls.Add(label1);
            panel2.Location = new Point(435, 16);
            panel2.Margin = new Padding(3, 2, 3, 2);
            panel2.Name = "panel2";
            panel2.Size = new Size(219, 124);
            panel2.TabIndex = 47;
            panel2.DragDrop += panel2_DragDrop;
            panel2.DragEnter += panel2_DragEnter;
            panel2.DragLeave += panel2_DragLeave;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = Color.Red;
            label1.Location = new Point(39, 58);
            label1.Name = "label1";
            label1.Size = new Size(135, 16);
            label1.TabIndex = 0;
            label1.Text = "Перетащите файлы";
            // 
            // restartPC
            // 
            restartPC.FlatStyle = FlatStyle.Popup;
            restartPC.Font = new Font("MV Boli", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            restartPC.ForeColor = Color.FromArgb(0, 192, 0);
            restartPC.Location = new Point(309, 196);
            restartPC.Margin = new Padding(3, 2, 3, 2);
            restartPC.Name = "restartPC";
            restartPC.Size = new Size(139, 34);
            restartPC.TabIndex = 70;
            restartPC.Text = "Перезагрузить ПК";
            restartPC.UseVisualStyleBackColor = true;
            restartPC.Click += restartPC_Click;
            // 
            // ds4windows
            // 
            ds4windows.BackgroundImageLayout = ImageLayout.Zoom;
            ds4windows.Image = Properties.Resources.DS4Windows_32512;
            ds4windows.Location = new Point(20, 204);
            ds4windows.Margin = new Padding(3, 2, 3, 2);
            ds4windows.Name = "ds4windows";
            ds4windows.Size = new Size(105, 30);
            ds4windows.SizeMode = PictureBoxSizeMode.Zoom;
            ds4windows.TabIndex = 77;
            ds4windows.TabStop = false;
            // 
            // OriginS
            // 
            OriginS.BackgroundImage = Properties.Resources.EALauncher_IDI_ICON1;
            OriginS.BackgroundImageLayout = ImageLayout.Zoom;
            OriginS.Location = new Point(68, 130);
            OriginS.Margin = new Padding(3, 2, 3, 2);
            OriginS.Name = "OriginS";
            OriginS.Size = new Size(51, 50);
            OriginS.TabIndex = 76;
            OriginS.TabStop = false;
            // 
            // UplayS
            // 
            UplayS.BackgroundImage = Properties.Resources.Uplay_101;
            UplayS.BackgroundImageLayout = ImageLayout.Zoom;
            UplayS.Location = new Point(200, 74);
            UplayS.Margin = new Padding(3, 2, 3, 2);
            UplayS.Name = "UplayS";
            UplayS.Size = new Size(51, 50);
            UplayS.SizeMode = PictureBoxSizeMode.CenterImage;
            UplayS.TabIndex = 75;
            UplayS.TabStop = false;
            // 
            // EpicS
            // 
            EpicS.BackgroundImage = Properties.Resources.EpicGamesLauncher_123;
            EpicS.BackgroundImageLayout = ImageLayout.Zoom;
            EpicS.Location = new Point(200, 130);
            EpicS.Margin = new Padding(3, 2, 3, 2);
            EpicS.Name = "EpicS";
            EpicS.Size = new Size(51, 50);
            EpicS.SizeMode = PictureBoxSizeMode.CenterImage;
            EpicS.TabIndex = 74;
            EpicS.TabStop = false;
            // 
            // DiscordS
            // 
            DiscordS.BackgroundImage = Properties.Resources.app;
            DiscordS.BackgroundImageLayout = ImageLayout.Zoom;
            DiscordS.Location = new Point(200, 18);
            DiscordS.Margin = new Padding(3, 2, 3, 2);
            DiscordS.Name = "DiscordS";
            DiscordS.Size = new Size(51, 50);
            DiscordS.SizeMode = PictureBoxSizeMode.CenterImage;
            DiscordS.TabIndex = 73;
            DiscordS.TabStop = false;
            // 
            // RockstarS
            // 
            RockstarS.BackgroundImage = Properties.Resources.Launcher_100;
            RockstarS.BackgroundImageLayout = ImageLayout.Zoom;
            RockstarS.Location = new Point(68, 74);
            RockstarS.Margin = new Padding(3, 2, 3, 2);
            RockstarS.Name = "RockstarS";
            RockstarS.Size = new Size(51, 48);
            RockstarS.SizeMode = PictureBoxSizeMode.CenterImage;
            RockstarS.TabIndex = 72;
            RockstarS.TabStop = false;
            // 
            // SteamS
            // 
            SteamS.BackgroundImage = Properties.Resources.steam_101;
            SteamS.BackgroundImageLayout = ImageLayout.Zoom;
            SteamS.Location = new Point(69, 18);
            SteamS.Margin = new Padding(3, 2, 3, 2);
            SteamS.Name = "SteamS";
            SteamS.Size = new Size(51, 50);
            SteamS.SizeMode = PictureBoxSizeMode.Zoom;
            SteamS.TabIndex = 71;
            SteamS.TabStop = false;
            // 
            // pictureBox8
            // 
            pictureBox8.Image = Properties.Resources.reddot1;
            pictureBox8.Location = new Point(309, 75);
            pictureBox8.Margin = new Padding(3, 2, 3, 2);
            pictureBox8.Name = "pictureBox8";
            pictureBox8.Size = new Size(32, 32);
            pictureBox8.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox8.TabIndex = 64;
            pictureBox8.TabStop = false;
            // 
            // pictureBox7
            // 
            pictureBox7.Image = Properties.Resources.reddot1;
            pictureBox7.Location = new Point(309, 23);
            pictureBox7.Margin = new Padding(3, 2, 3, 2);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new Size(32, 32);
            pictureBox7.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox7.TabIndex = 63;
            pictureBox7.TabStop = false;
            // 
            // pictureBox6
            // 
            pictureBox6.Image = Properties.Resources.reddot1;
            pictureBox6.Location = new Point(155, 130);
            pictureBox6.Margin = new Padding(3, 2, 3, 2);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new Size(32, 32);
            pictureBox6.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox6.TabIndex = 62;
            pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            pictureBox5.Image = Properties.Resources.reddot1;
            pictureBox5.Location = new Point(155, 76);
            pictureBox5.Margin = new Padding(3, 2, 3, 2);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(32, 32);
            pictureBox5.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox5.TabIndex = 61;
            pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            pictureBox4.Image = Properties.Resources.reddot1;
            pictureBox4.Location = new Point(155, 23);
            pictureBox4.Margin = new Padding(3, 2, 3, 2);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(32, 32);
            pictureBox4.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox4.TabIndex = 60;
            pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            pictureBox3.Image = Properties.Resources.reddot1;
            pictureBox3.Location = new Point(20, 130);
            pictureBox3.Margin = new Padding(3, 2, 3, 2);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(32, 32);
            pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox3.TabIndex = 59;
            pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Image = Properties.Resources.reddot1;
            pictureBox2.Location = new Point(20, 78);
            pictureBox2.Margin = new Padding(3, 2, 3, 2);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(32, 32);
            pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox2.TabIndex = 58;
            pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.reddot1;
            pictureBox1.Location = new Point(21, 25);
            pictureBox1.Margin = new Padding(3, 2, 3, 2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(32, 32);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 57;
            pictureBox1.TabStop = false;
            // 
            // GTAVcrash
            // 
            GTAVcrash.FlatStyle = FlatStyle.Popup;
            GTAVcrash.Image = Properties.Resources.GTA5_32512;
            GTAVcrash.Location = new Point(347, 75);
            GTAVcrash.Margin = new Padding(3, 2, 3, 2);
            GTAVcrash.Name = "GTAVcrash";
            GTAVcrash.Size = new Size(41, 36);
            GTAVcrash.TabIndex = 36;
            GTAVcrash.UseVisualStyleBackColor = true;
            GTAVcrash.Click += GTAVcrash_Click;
            // 
            // RDR2Crash
            // 
            RDR2Crash.FlatStyle = FlatStyle.Popup;
            RDR2Crash.Image = Properties.Resources.RDR2_32512;
            RDR2Crash.Location = new Point(347, 23);
            RDR2Crash.Margin = new Padding(3, 2, 3, 2);
            RDR2Crash.Name = "RDR2Crash";
            RDR2Crash.Size = new Size(41, 36);
            RDR2Crash.TabIndex = 35;
            RDR2Crash.UseVisualStyleBackColor = true;
            RDR2Crash.Click += RDR2Crash_Click;
            // 
            // aboutProgram
            // 
            aboutProgram.FlatStyle = FlatStyle.Popup;
            aboutProgram.ForeColor = Color.White;
            aboutProgram.Location = new Point(573, 1);
            aboutProgram.Margin = new Padding(3, 2, 3, 2);
            aboutProgram.Name = "aboutProgram";
            aboutProgram.Size = new Size(32, 28);
            aboutProgram.TabIndex = 78;
            aboutProgram.Text = "?";
            aboutProgram.UseVisualStyleBackColor = true;
            // 
            // ExitBrowser
            // 
            ExitBrowser.ErrorImage = Properties.Resources.free_icon_close_1828666;
            ExitBrowser.Location = new Point(173, 194);
            ExitBrowser.Margin = new Padding(3, 2, 3, 2);
            ExitBrowser.Name = "ExitBrowser";
            ExitBrowser.Size = new Size(105, 39);
            ExitBrowser.SizeMode = PictureBoxSizeMode.Zoom;
            ExitBrowser.TabIndex = 80;
            ExitBrowser.TabStop = false;
            // 
            // panelApps
            // 
            panelApps.Controls.Add(SteamS);
            panelApps.Controls.Add(ExitBrowser);
            panelApps.Controls.Add(cSteam);
            panelApps.Controls.Add(ds4windows);
            panelApps.Controls.Add(dSteam);
            panelApps.Controls.Add(pictureBox1);
            panelApps.Controls.Add(pictureBox8);
            panelApps.Controls.Add(restartPC);
            panelApps.Controls.Add(DiscordS);
            panelApps.Controls.Add(OriginS);
            panelApps.Controls.Add(shutdownPC);
            panelApps.Controls.Add(pictureBox7);
            panelApps.Controls.Add(cDiscord);
            panelApps.Controls.Add(EpicS);
            panelApps.Controls.Add(UplayS);
            panelApps.Controls.Add(dDiscord);
            panelApps.Controls.Add(moreRDR);
            panelApps.Controls.Add(RockstarS);
            panelApps.Controls.Add(pictureBox4);
            panelApps.Controls.Add(cRockstar);
            panelApps.Controls.Add(GTAVcrash);
            panelApps.Controls.Add(pictureBox6);
            panelApps.Controls.Add(dRockstar);
            panelApps.Controls.Add(RDR2Crash);
            panelApps.Controls.Add(pictureBox3);
            panelApps.Controls.Add(cUplay);
            panelApps.Controls.Add(dUplay);
            panelApps.Controls.Add(pictureBox2);
            panelApps.Controls.Add(pictureBox5);
            panelApps.Controls.Add(cOrigin);
            panelApps.Controls.Add(dOrigin);
            panelApps.Controls.Add(cEpic);
            panelApps.Controls.Add(dEpic);
            panelApps.Location = new Point(204, 34);
            panelApps.Margin = new Padding(3, 2, 3, 2);
            panelApps.Name = "panelApps";
            panelApps.Size = new Size(477, 249);
            panelApps.TabIndex = 84;
            // 
            // panelNetwork
            // 
            panelNetwork.Controls.Add(label12);
            panelNetwork.Controls.Add(label19);
            panelNetwork.Controls.Add(label10);
            panelNetwork.Controls.Add(label11);
            panelNetwork.Controls.Add(label16);
            panelNetwork.Controls.Add(label22);
            panelNetwork.Controls.Add(label27);
            panelNetwork.Controls.Add(label15);
            panelNetwork.Controls.Add(button3);
            panelNetwork.Controls.Add(textBox2);
            panelNetwork.Controls.Add(label9);
            panelNetwork.Controls.Add(label4);
            panelNetwork.Controls.Add(label3);
            panelNetwork.Controls.Add(label5);
            panelNetwork.Controls.Add(textBox1);
            panelNetwork.Controls.Add(Clear);
            panelNetwork.Controls.Add(turnInet);
            panelNetwork.Controls.Add(Copy);
            panelNetwork.Controls.Add(searchBr);
            panelNetwork.Location = new Point(204, 37);
            panelNetwork.Margin = new Padding(3, 2, 3, 2);
            panelNetwork.Name = "panelNetwork";
            panelNetwork.Size = new Size(477, 290);
            panelNetwork.TabIndex = 89;
            panelNetwork.Visible = false;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.ForeColor = Color.Red;
            label12.Location = new Point(159, 182);
            label12.Name = "label12";
            label12.Size = new Size(0, 16);
            label12.TabIndex = 55;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.ForeColor = Color.White;
            label19.Location = new Point(11, 182);
            label19.Name = "label19";
            label19.Size = new Size(144, 16);
            label19.TabIndex = 54;
            label19.Text = "Зона времени (GMT):";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.ForeColor = Color.Red;
            label10.Location = new Point(101, 153);
            label10.Name = "label10";
            label10.Size = new Size(0, 16);
            label10.TabIndex = 53;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.ForeColor = Color.White;
            label11.Location = new Point(11, 154);
            label11.Name = "label11";
            label11.Size = new Size(84, 16);
            label11.TabIndex = 52;
            label11.Text = "Провайдер:";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.ForeColor = Color.Red;
            label16.Location = new Point(80, 130);
            label16.Name = "label16";
            label16.Size = new Size(0, 16);
            label16.TabIndex = 50;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.ForeColor = Color.Red;
            label22.Location = new Point(68, 103);
            label22.Name = "label22";
            label22.Size = new Size(0, 16);
            label22.TabIndex = 46;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.ForeColor = Color.Red;
            label27.Location = new Point(77, 75);
            label27.Name = "label27";
            label27.Size = new Size(0, 16);
            label27.TabIndex = 45;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.ForeColor = Color.White;
            label15.Location = new Point(11, 130);
            label15.Name = "label15";
            label15.Size = new Size(60, 16);
            label15.TabIndex = 44;
            label15.Text = "Валюта:";
            // 
            // button3
            // 
            button3.BackColor = Color.Black;
            button3.FlatStyle = FlatStyle.Popup;
            button3.ForeColor = Color.FromArgb(192, 0, 0);
            button3.Location = new Point(172, 36);
            button3.Margin = new Padding(3, 2, 3, 2);
            button3.Name = "button3";
            button3.Size = new Size(93, 30);
            button3.TabIndex = 41;
            button3.Text = "Проверка";
            button3.UseVisualStyleBackColor = false;
            // 
            // textBox2
            // 
            textBox2.BackColor = Color.Black;
            textBox2.ForeColor = Color.FromArgb(128, 255, 128);
            textBox2.Location = new Point(13, 37);
            textBox2.Margin = new Padding(3, 2, 3, 2);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(131, 22);
            textBox2.TabIndex = 40;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.ForeColor = Color.White;
            label9.Location = new Point(11, 103);
            label9.Name = "label9";
            label9.Size = new Size(49, 16);
            label9.TabIndex = 38;
            label9.Text = "Город:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = Color.White;
            label4.Location = new Point(11, 75);
            label4.Name = "label4";
            label4.Size = new Size(58, 16);
            label4.TabIndex = 37;
            label4.Text = "Страна:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = Color.Red;
            label3.Location = new Point(83, 7);
            label3.Name = "label3";
            label3.Size = new Size(0, 16);
            label3.TabIndex = 36;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label5.ForeColor = Color.White;
            label5.Location = new Point(11, 7);
            label5.Name = "label5";
            label5.Size = new Size(66, 16);
            label5.TabIndex = 35;
            label5.Text = "Твой IP:";
            // 
            // turnInet
            // 
            turnInet.FlatStyle = FlatStyle.Popup;
            turnInet.Font = new Font("Arial Narrow", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            turnInet.ForeColor = Color.Cyan;
            turnInet.Location = new Point(8, 218);
            turnInet.Margin = new Padding(3, 2, 3, 2);
            turnInet.Name = "turnInet";
            turnInet.Size = new Size(80, 60);
            turnInet.TabIndex = 51;
            turnInet.Text = "Вкл/Выкл Интернет";
            turnInet.UseVisualStyleBackColor = true;
            // 
            // panelSettings
            // 
            panelSettings.Controls.Add(pb_BlueWhite);
            panelSettings.Controls.Add(pb_GreenYellow);
            panelSettings.Controls.Add(pb_ClassicTheme);
            panelSettings.Controls.Add(chk_Autorun);
            panelSettings.Controls.Add(label2);
            panelSettings.Controls.Add(comboBox1);
            panelSettings.Controls.Add(label6);
            panelSettings.Controls.Add(label7);
            panelSettings.Controls.Add(pbBack);
            panelSettings.Controls.Add(pbText);
            panelSettings.Controls.Add(pb7);
            panelSettings.Controls.Add(tb7);
            panelSettings.Controls.Add(inet);
            panelSettings.Controls.Add(btnReset);
            panelSettings.Controls.Add(pb6);
            panelSettings.Controls.Add(pb5);
            panelSettings.Controls.Add(pb4);
            panelSettings.Controls.Add(pb3);
            panelSettings.Controls.Add(pb2);
            panelSettings.Controls.Add(pb1);
            panelSettings.Controls.Add(btnConfirm);
            panelSettings.Controls.Add(tb6);
            panelSettings.Controls.Add(tb5);
            panelSettings.Controls.Add(tb4);
            panelSettings.Controls.Add(tb3);
            panelSettings.Controls.Add(tb2);
            panelSettings.Controls.Add(tb1);
            panelSettings.Location = new Point(208, 34);
            panelSettings.Margin = new Padding(3, 2, 3, 2);
            panelSettings.Name = "panelSettings";
            panelSettings.Size = new Size(475, 297);
            panelSettings.TabIndex = 90;
            panelSettings.Visible = false;
            // 
            // pb_BlueWhite
            // 
            pb_BlueWhite.Location = new Point(397, 217);
            pb_BlueWhite.Margin = new Padding(3, 2, 3, 2);
            pb_BlueWhite.Name = "pb_BlueWhite";
            pb_BlueWhite.Size = new Size(41, 30);
            pb_BlueWhite.TabIndex = 96;
            pb_BlueWhite.TabStop = false;
            // 
            // pb_GreenYellow
            // 
            pb_GreenYellow.Location = new Point(341, 217);
            pb_GreenYellow.Margin = new Padding(3, 2, 3, 2);
            pb_GreenYellow.Name = "pb_GreenYellow";
            pb_GreenYellow.Size = new Size(41, 30);
            pb_GreenYellow.TabIndex = 95;
            pb_GreenYellow.TabStop = false;
            // 
            // pb_ClassicTheme
            // 
            pb_ClassicTheme.Location = new Point(284, 217);
            pb_ClassicTheme.Margin = new Padding(3, 2, 3, 2);
            pb_ClassicTheme.Name = "pb_ClassicTheme";
            pb_ClassicTheme.Size = new Size(41, 30);
            pb_ClassicTheme.TabIndex = 94;
            pb_ClassicTheme.TabStop = false;
            // 
            // chk_Autorun
            // 
            chk_Autorun.AutoSize = true;
            chk_Autorun.BackColor = Color.Transparent;
            chk_Autorun.ForeColor = Color.White;
            chk_Autorun.Location = new Point(5, 271);
            chk_Autorun.Margin = new Padding(3, 2, 3, 2);
            chk_Autorun.Name = "chk_Autorun";
            chk_Autorun.Size = new Size(243, 20);
            chk_Autorun.TabIndex = 93;
            chk_Autorun.Text = "Автозапуск при входе в систему";
            chk_Autorun.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            label2.ForeColor = Color.White;
            label2.Location = new Point(283, 144);
            label2.Name = "label2";
            label2.Size = new Size(145, 17);
            label2.TabIndex = 92;
            label2.Text = "Выбор профиля Steam";
            // 
            // comboBox1
            // 
            comboBox1.BackColor = Color.Black;
            comboBox1.FlatStyle = FlatStyle.Flat;
            comboBox1.ForeColor = Color.White;
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new Point(283, 167);
            comboBox1.Margin = new Padding(3, 2, 3, 2);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(159, 24);
            comboBox1.TabIndex = 51;
            // 
            // label6
            // 
            label6.ForeColor = Color.White;
            label6.Location = new Point(365, 9);
            label6.Name = "label6";
            label6.Size = new Size(100, 76);
            label6.TabIndex = 50;
            label6.Text = "Цвет фона\r\nв окне датчиков\r\nтемператур";
            label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            label7.ForeColor = Color.White;
            label7.Location = new Point(259, 9);
            label7.Name = "label7";
            label7.Size = new Size(100, 76);
            label7.TabIndex = 49;
            label7.Text = "Цвет текста\r\nв окне датчиков\r\nтемператур";
            label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pbBack
            // 
            pbBack.BorderStyle = BorderStyle.FixedSingle;
            pbBack.Location = new Point(395, 89);
            pbBack.Margin = new Padding(3, 2, 3, 2);
            pbBack.Name = "pbBack";
            pbBack.Size = new Size(45, 40);
            pbBack.TabIndex = 48;
            pbBack.TabStop = false;
            // 
            // pbText
            // 
            pbText.BackColor = Color.Black;
            pbText.BorderStyle = BorderStyle.FixedSingle;
            pbText.Location = new Point(285, 89);
            pbText.Margin = new Padding(3, 2, 3, 2);
            pbText.Name = "pbText";
            pbText.Size = new Size(45, 40);
            pbText.TabIndex = 47;
            pbText.TabStop = false;
            // 
            // pb7
            // 
            pb7.Location = new Point(8, 231);
            pb7.Margin = new Padding(3, 2, 3, 2);
            pb7.Name = "pb7";
            pb7.Size = new Size(25, 25);
            pb7.SizeMode = PictureBoxSizeMode.Zoom;
            pb7.TabIndex = 46;
            pb7.TabStop = false;
            // 
            // tb7
            // 
            tb7.BackColor = Color.Black;
            tb7.BorderStyle = BorderStyle.FixedSingle;
            tb7.ForeColor = Color.White;
            tb7.Location = new Point(44, 234);
            tb7.Margin = new Padding(3, 2, 3, 2);
            tb7.Name = "tb7";
            tb7.Size = new Size(166, 22);
            tb7.TabIndex = 45;
            // 
            // inet
            // 
            inet.AutoSize = true;
            inet.Location = new Point(389, 21);
            inet.Name = "inet";
            inet.Size = new Size(0, 16);
            inet.TabIndex = 44;
            // 
            // btnReset
            // 
            btnReset.FlatStyle = FlatStyle.Popup;
            btnReset.ForeColor = Color.White;
            btnReset.Location = new Point(164, 18);
            btnReset.Margin = new Padding(3, 2, 3, 2);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(75, 23);
            btnReset.TabIndex = 43;
            btnReset.Text = "Сброс";
            btnReset.UseVisualStyleBackColor = true;
            // 
            // pb6
            // 
            pb6.Location = new Point(8, 201);
            pb6.Margin = new Padding(3, 2, 3, 2);
            pb6.Name = "pb6";
            pb6.Size = new Size(25, 25);
            pb6.SizeMode = PictureBoxSizeMode.Zoom;
            pb6.TabIndex = 42;
            pb6.TabStop = false;
            // 
            // pb5
            // 
            pb5.Location = new Point(8, 171);
            pb5.Margin = new Padding(3, 2, 3, 2);
            pb5.Name = "pb5";
            pb5.Size = new Size(25, 25);
            pb5.SizeMode = PictureBoxSizeMode.Zoom;
            pb5.TabIndex = 41;
            pb5.TabStop = false;
            // 
            // pb4
            // 
            pb4.Location = new Point(8, 142);
            pb4.Margin = new Padding(3, 2, 3, 2);
            pb4.Name = "pb4";
            pb4.Size = new Size(25, 25);
            pb4.SizeMode = PictureBoxSizeMode.Zoom;
            pb4.TabIndex = 40;
            pb4.TabStop = false;
            // 
            // pb3
            // 
            pb3.Location = new Point(8, 110);
            pb3.Margin = new Padding(3, 2, 3, 2);
            pb3.Name = "pb3";
            pb3.Size = new Size(25, 25);
            pb3.SizeMode = PictureBoxSizeMode.Zoom;
            pb3.TabIndex = 39;
            pb3.TabStop = false;
            // 
            // pb2
            // 
            pb2.Location = new Point(8, 80);
            pb2.Margin = new Padding(3, 2, 3, 2);
            pb2.Name = "pb2";
            pb2.Size = new Size(25, 25);
            pb2.SizeMode = PictureBoxSizeMode.Zoom;
            pb2.TabIndex = 38;
            pb2.TabStop = false;
            // 
            // pb1
            // 
            pb1.Location = new Point(8, 48);
            pb1.Margin = new Padding(3, 2, 3, 2);
            pb1.Name = "pb1";
            pb1.Size = new Size(25, 25);
            pb1.SizeMode = PictureBoxSizeMode.Zoom;
            pb1.TabIndex = 37;
            pb1.TabStop = false;
            // 
            // btnConfirm
            // 
            btnConfirm.FlatStyle = FlatStyle.Popup;
            btnConfirm.ForeColor = Color.Red;
            btnConfirm.Location = new Point(21, 18);
            btnConfirm.Margin = new Padding(3, 2, 3, 2);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new Size(116, 23);
            btnConfirm.TabIndex = 36;
            btnConfirm.Text = "Применить";
            btnConfirm.UseVisualStyleBackColor = true;
            // 
            // tb6
            // 
            tb6.BackColor = Color.Black;
            tb6.BorderStyle = BorderStyle.FixedSingle;
            tb6.ForeColor = Color.White;
            tb6.Location = new Point(44, 204);
            tb6.Margin = new Padding(3, 2, 3, 2);
            tb6.Name = "tb6";
            tb6.Size = new Size(166, 22);
            tb6.TabIndex = 35;
            // 
            // tb5
            // 
            tb5.BackColor = Color.Black;
            tb5.BorderStyle = BorderStyle.FixedSingle;
            tb5.ForeColor = Color.White;
            tb5.Location = new Point(44, 174);
            tb5.Margin = new Padding(3, 2, 3, 2);
            tb5.Name = "tb5";
            tb5.Size = new Size(166, 22);
            tb5.TabIndex = 34;
            // 
            // tb4
            // 
            tb4.BackColor = Color.Black;
            tb4.BorderStyle = BorderStyle.FixedSingle;
            tb4.ForeColor = Color.White;
            tb4.Location = new Point(44, 144);
            tb4.Margin = new Padding(3, 2, 3, 2);
            tb4.Name = "tb4";
            tb4.Size = new Size(166, 22);
            tb4.TabIndex = 33;
            // 
            // tb3
            // 
            tb3.BackColor = Color.Black;
            tb3.BorderStyle = BorderStyle.FixedSingle;
            tb3.ForeColor = Color.White;
            tb3.Location = new Point(44, 112);
            tb3.Margin = new Padding(3, 2, 3, 2);
            tb3.Name = "tb3";
            tb3.Size = new Size(166, 22);
            tb3.TabIndex = 32;
            // 
            // tb2
            // 
            tb2.BackColor = Color.Black;
            tb2.BorderStyle = BorderStyle.FixedSingle;
            tb2.ForeColor = Color.White;
            tb2.Location = new Point(44, 80);
            tb2.Margin = new Padding(3, 2, 3, 2);
            tb2.Name = "tb2";
            tb2.Size = new Size(166, 22);
            tb2.TabIndex = 31;
            // 
            // tb1
            // 
            tb1.BackColor = Color.Black;
            tb1.BorderStyle = BorderStyle.FixedSingle;
            tb1.ForeColor = Color.White;
            tb1.Location = new Point(44, 50);
            tb1.Margin = new Padding(3, 2, 3, 2);
            tb1.Name = "tb1";
            tb1.Size = new Size(166, 22);
            tb1.TabIndex = 30;
            // 
            // panelAboutSystem
            // 
            panelAboutSystem.Controls.Add(button2);
            panelAboutSystem.Controls.Add(lbHS);
            panelAboutSystem.Controls.Add(lbR);
            panelAboutSystem.Controls.Add(lbV);
            panelAboutSystem.Controls.Add(lbP);
            panelAboutSystem.Controls.Add(lbBB);
            panelAboutSystem.Controls.Add(lbOS);
            panelAboutSystem.Controls.Add(label8);
            panelAboutSystem.Controls.Add(label13);
            panelAboutSystem.Controls.Add(label14);
            panelAboutSystem.Controls.Add(label17);
            panelAboutSystem.Controls.Add(label18);
            panelAboutSystem.Controls.Add(label23);
            panelAboutSystem.Location = new Point(203, 39);
            panelAboutSystem.Margin = new Padding(3, 2, 3, 2);
            panelAboutSystem.Name = "panelAboutSystem";
            panelAboutSystem.Size = new Size(476, 290);
            panelAboutSystem.TabIndex = 91;
            panelAboutSystem.Visible = false;
            // 
            // button2
            // 
            button2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            button2.FlatStyle = FlatStyle.Popup;
            button2.Font = new Font("MV Boli", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            button2.ForeColor = Color.FromArgb(255, 128, 0);
            button2.Location = new Point(3, 242);
            button2.Margin = new Padding(1);
            button2.Name = "button2";
            button2.Size = new Size(93, 45);
            button2.TabIndex = 69;
            button2.Text = " Панель\r\n датчиков";
            button2.UseVisualStyleBackColor = true;
            // 
            // lbHS
            // 
            lbHS.AutoSize = true;
            lbHS.ForeColor = Color.Red;
            lbHS.Location = new Point(109, 201);
            lbHS.Name = "lbHS";
            lbHS.Size = new Size(0, 16);
            lbHS.TabIndex = 27;
            // 
            // lbR
            // 
            lbR.AutoSize = true;
            lbR.ForeColor = Color.Red;
            lbR.Location = new Point(165, 166);
            lbR.Name = "lbR";
            lbR.Size = new Size(0, 16);
            lbR.TabIndex = 26;
            // 
            // lbV
            // 
            lbV.AutoSize = true;
            lbV.ForeColor = Color.Red;
            lbV.Location = new Point(115, 122);
            lbV.Name = "lbV";
            lbV.Size = new Size(0, 16);
            lbV.TabIndex = 25;
            // 
            // lbP
            // 
            lbP.AutoSize = true;
            lbP.ForeColor = Color.Red;
            lbP.Location = new Point(115, 89);
            lbP.Name = "lbP";
            lbP.Size = new Size(0, 16);
            lbP.TabIndex = 24;
            // 
            // lbBB
            // 
            lbBB.AutoSize = true;
            lbBB.ForeColor = Color.Red;
            lbBB.Location = new Point(156, 53);
            lbBB.Name = "lbBB";
            lbBB.Size = new Size(0, 16);
            lbBB.TabIndex = 23;
            // 
            // lbOS
            // 
            lbOS.AutoSize = true;
            lbOS.ForeColor = Color.Red;
            lbOS.Location = new Point(51, 23);
            lbOS.Name = "lbOS";
            lbOS.Size = new Size(0, 16);
            lbOS.TabIndex = 22;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = Color.White;
            label8.Location = new Point(11, 197);
            label8.Name = "label8";
            label8.Size = new Size(72, 16);
            label8.TabIndex = 21;
            label8.Text = "HDD/SSD:";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.ForeColor = Color.White;
            label13.Location = new Point(11, 166);
            label13.Name = "label13";
            label13.Size = new Size(147, 16);
            label13.TabIndex = 20;
            label13.Text = "Оперативная память:";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.ForeColor = Color.White;
            label14.Location = new Point(11, 122);
            label14.Name = "label14";
            label14.Size = new Size(89, 16);
            label14.TabIndex = 19;
            label14.Text = "Видеокарта:";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.ForeColor = Color.White;
            label17.Location = new Point(11, 89);
            label17.Name = "label17";
            label17.Size = new Size(82, 16);
            label17.TabIndex = 18;
            label17.Text = "Процессор:";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.ForeColor = Color.White;
            label18.Location = new Point(11, 53);
            label18.Name = "label18";
            label18.Size = new Size(139, 16);
            label18.TabIndex = 17;
            label18.Text = "Материнская плата:";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.ForeColor = Color.White;
            label23.Location = new Point(11, 23);
            label23.Name = "label23";
            label23.Size = new Size(29, 16);
            label23.TabIndex = 16;
            label23.Text = "ОС:";
            // 
            // Clos
            // 
            Clos.FlatStyle = FlatStyle.Popup;
            Clos.ForeColor = Color.Red;
            Clos.Location = new Point(651, 1);
            Clos.Margin = new Padding(3, 2, 3, 2);
            Clos.Name = "Clos";
            Clos.Size = new Size(31, 28);
            Clos.TabIndex = 0;
            Clos.Text = "X";
            Clos.UseVisualStyleBackColor = true;
            Clos.Click += Close_Click;
            Clos.MouseEnter += Close_MouseEnter;
            Clos.MouseLeave += Close_MouseLeave;
            // 
            // lbl_offline_mode
            // 
            lbl_offline_mode.AutoSize = true;
            lbl_offline_mode.ForeColor = Color.Red;
            lbl_offline_mode.Location = new Point(411, 7);
            lbl_offline_mode.Name = "lbl_offline_mode";
            lbl_offline_mode.Size = new Size(134, 16);
            lbl_offline_mode.TabIndex = 92;
            lbl_offline_mode.Text = "Автономный режим";
            lbl_offline_mode.Visible = false;
            // 
            // roundedButton1
            // 
            roundedButton1.BackColor = Color.Firebrick;
            roundedButton1.FlatAppearance.BorderSize = 0;
            roundedButton1.FlatStyle = FlatStyle.Flat;
            roundedButton1.ForeColor = Color.White;
            roundedButton1.Location = new Point(16, 69);
            roundedButton1.Margin = new Padding(3, 2, 3, 2);
            roundedButton1.Name = "roundedButton1";
            roundedButton1.Size = new Size(168, 39);
            roundedButton1.TabIndex = 85;
            roundedButton1.Text = "Приложения";
            roundedButton1.UseVisualStyleBackColor = false;
            // 
            // roundedButton4
            // 
            roundedButton4.BackColor = Color.White;
            roundedButton4.FlatAppearance.BorderSize = 0;
            roundedButton4.FlatStyle = FlatStyle.Flat;
            roundedButton4.Location = new Point(16, 235);
            roundedButton4.Margin = new Padding(3, 2, 3, 2);
            roundedButton4.Name = "roundedButton4";
            roundedButton4.Size = new Size(168, 39);
            roundedButton4.TabIndex = 88;
            roundedButton4.Text = "О системе";
            roundedButton4.UseVisualStyleBackColor = false;
            // 
            // roundedButton3
            // 
            roundedButton3.BackColor = Color.White;
            roundedButton3.FlatAppearance.BorderSize = 0;
            roundedButton3.FlatStyle = FlatStyle.Flat;
            roundedButton3.Location = new Point(16, 178);
            roundedButton3.Margin = new Padding(3, 2, 3, 2);
            roundedButton3.Name = "roundedButton3";
            roundedButton3.Size = new Size(168, 39);
            roundedButton3.TabIndex = 87;
            roundedButton3.Text = "Настройки";
            roundedButton3.UseVisualStyleBackColor = false;
            // 
            // roundedButton2
            // 
            roundedButton2.BackColor = Color.White;
            roundedButton2.FlatAppearance.BorderSize = 0;
            roundedButton2.FlatStyle = FlatStyle.Flat;
            roundedButton2.ForeColor = Color.Black;
            roundedButton2.Location = new Point(16, 122);
            roundedButton2.Margin = new Padding(3, 2, 3, 2);
            roundedButton2.Name = "roundedButton2";
            roundedButton2.Size = new Size(168, 39);
            roundedButton2.TabIndex = 86;
            roundedButton2.Text = "Сетевые функции";
            roundedButton2.UseVisualStyleBackColor = false;
            // 
            // AppManager
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            ClientSize = new Size(685, 343);
            Controls.Add(panelAboutSystem);
            Controls.Add(panelSettings);
            Controls.Add(lbl_offline_mode);
            Controls.Add(panelApps);
            Controls.Add(panelNetwork);
            Controls.Add(roundedButton1);
            Controls.Add(roundedButton4);
            Controls.Add(roundedButton3);
            Controls.Add(roundedButton2);
            Controls.Add(aboutProgram);
            Controls.Add(panel1);
            Controls.Add(AppMan);
            Controls.Add(min);
            Controls.Add(Clos);
            FormBorderStyle = FormBorderStyle.None;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Margin = new Padding(3, 2, 3, 2);
            Name = "AppManager";
            Load += AppManager_Load;
            KeyDown += AppManager_KeyDown;
            MouseDown += AppManager_MouseDown;
            contextMenuStrip1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ds4windows).EndInit();
            ((System.ComponentModel.ISupportInitialize)OriginS).EndInit();
            ((System.ComponentModel.ISupportInitialize)UplayS).EndInit();
            ((System.ComponentModel.ISupportInitialize)EpicS).EndInit();
            ((System.ComponentModel.ISupportInitialize)DiscordS).EndInit();
            ((System.ComponentModel.ISupportInitialize)RockstarS).EndInit();
            ((System.ComponentModel.ISupportInitialize)SteamS).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox8).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox6).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ExitBrowser).EndInit();
            panelApps.ResumeLayout(false);
            panelApps.PerformLayout();
            panelNetwork.ResumeLayout(false);
            panelNetwork.PerformLayout();
            panelSettings.ResumeLayout(false);
            panelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pb_BlueWhite).EndInit();
            ((System.ComponentModel.ISupportInitialize)pb_GreenYellow).EndInit();
            ((System.ComponentModel.ISupportInitialize)pb_ClassicTheme).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbBack).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbText).EndInit();
            ((System.ComponentModel.ISupportInitialize)pb7).EndInit();
            ((System.ComponentModel.ISupportInitialize)pb6).EndInit();
            ((System.ComponentModel.ISupportInitialize)pb5).EndInit();
            ((System.ComponentModel.ISupportInitialize)pb4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pb3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pb2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pb1).EndInit();
            panelAboutSystem.ResumeLayout(false);
            panelAboutSystem.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private Button min;
        private Button cSteam;
        private Button dSteam;
        private Button cRockstar;
        private Button dRockstar;
        private Button cOrigin;
        private Button dOrigin;
        private Button cDiscord;
        private Button dDiscord;
        private Button cUplay;
        private Button dUplay;
        private Label AppMan;
        private Button cEpic;
        private Button dEpic;
        private TextBox textBox1;
        private Button Clear;
        private Button Copy;
        private Button searchR;
        private Button searchBr;
        private Button moreRDR;
        private Button moreGTA;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Timer timerFade;
        private Label Ipaddres;
        private Label Err;
        private System.Windows.Forms.Timer timer1;
        private Button searchApps;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem percent50;
        private ToolStripMenuItem percent60;
        private ToolStripMenuItem percent70;
        private ToolStripMenuItem percent80;
        private ToolStripMenuItem percent90;
        private ToolStripMenuItem percent100;
        private OpenFileDialog openFileDialog1;
        private Button shutdownPC;
        private System.Windows.Forms.Timer timer2;
        private Panel panel1;
        private Panel panel2;
        private Label label1;
        private Button restartPC;
        private ToolTip toolTip1;
        private PictureBox ds4windows;
        private PictureBox OriginS;
        private PictureBox UplayS;
        private PictureBox EpicS;
        private PictureBox DiscordS;
        private PictureBox RockstarS;
        private PictureBox SteamS;
        private PictureBox pictureBox8;
        private PictureBox pictureBox7;
        private PictureBox pictureBox6;
        private PictureBox pictureBox5;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Button GTAVcrash;
        private Button RDR2Crash;
        private Button aboutProgram;
        private PictureBox ExitBrowser;
        private Panel panelApps;
        private Panel panelNetwork;
        private Label label12;
        private Label label19;
        private Label label10;
        private Label label11;
        private Label label16;
        private Label label22;
        private Label label27;
        private Label label15;
        private Button button3;
        private TextBox textBox2;
        private Label label9;
        private Label label4;
        private Label label3;
        private Label label5;
        private Button turnInet;
        private Panel panelSettings;
        private PictureBox pb_BlueWhite;
        private PictureBox pb_GreenYellow;
        private PictureBox pb_ClassicTheme;
        private CheckBox chk_Autorun;
        private Label label2;
        private ComboBox comboBox1;
        private Label label6;
        private Label label7;
        private PictureBox pbBack;
        private PictureBox pbText;
        private PictureBox pb7;
        private TextBox tb7;
        private Label inet;
        private Button btnReset;
        private PictureBox pb6;
        private PictureBox pb5;
        private PictureBox pb4;
        private PictureBox pb3;
        private PictureBox pb2;
        private PictureBox pb1;
        private Button btnConfirm;
        private TextBox tb6;
        private TextBox tb5;
        private TextBox tb4;
        private TextBox tb3;
        private TextBox tb2;
        private TextBox tb1;
        private Panel panelAboutSystem;
        private Button button2;
        private Label lbHS;
        private Label lbR;
        private Label lbV;
        private Label lbP;
        private Label lbBB;
        private Label lbOS;
        private Label label8;
        private Label label13;
        private Label label14;
        private Label label17;
        private Label label18;
        private Label label23;
        private Button Clos;
        private Label lbl_offline_mode;
        private RoundedButton roundedButton1;
        private RoundedButton roundedButton4;
        private RoundedButton roundedButton3;
        private RoundedButton roundedButton2;
        private System.ComponentModel.BackgroundWorker bw_RAMnotifyIconThread;
    }
}
