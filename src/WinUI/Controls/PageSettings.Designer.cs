namespace WinUI.Controls
{
    partial class PageSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnApply = new System.Windows.Forms.ToolStripButton();
            this.lblNotLoggedIn = new System.Windows.Forms.ToolStripLabel();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new MyPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.btnApply2 = new WinUI.Controls.Button.Button();
            this.gbMisc = new MyGroupBox();
            this.rbAutoDeleteNewSearchAskForDeletion = new System.Windows.Forms.RadioButton();
            this.rbAutoDeleteNewSearchDelete = new System.Windows.Forms.RadioButton();
            this.rbAutoDeleteNewSearchDoNotDelete = new System.Windows.Forms.RadioButton();
            this.cbAutoDeleteSubtitles = new System.Windows.Forms.CheckBox();
            this.txtSemiAutomaticSearchIgnoreWords = new MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel4 = new MyPanel();
            this.gbVideoApp = new MyGroupBox();
            this.btnVideoAppHelp = new WinUI.Controls.Button.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAppParameters = new MyTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSelectApp = new WinUI.Controls.Button.Button();
            this.txtAppPath = new MyTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbVideoApp = new MyComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new MyPanel();
            this.gbDownloads = new MyGroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnSelectDownloadsFolder = new WinUI.Controls.Button.Button();
            this.txtDownloadsFolder = new MyTextBox();
            this.rbDownloadsPredefined = new System.Windows.Forms.RadioButton();
            this.rbDownloadsVideo = new System.Windows.Forms.RadioButton();
            this.rbDownloadsManual = new System.Windows.Forms.RadioButton();
            this.panel2 = new MyPanel();
            this.gbExplorer = new MyGroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cbContextMenu = new System.Windows.Forms.CheckBox();
            this.myPanel1 = new MyPanel();
            this.txtEncodingCodePage = new MyTextBox();
            this.rbEncodingCodePage = new System.Windows.Forms.RadioButton();
            this.rbEncodingANSI = new System.Windows.Forms.RadioButton();
            this.lblSubtitleEncoding = new System.Windows.Forms.Label();
            this.rbEncodingUTF8 = new System.Windows.Forms.RadioButton();
            this.rbEncodingUnicode = new System.Windows.Forms.RadioButton();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbMisc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.gbVideoApp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.gbDownloads.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.gbExplorer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnApply,
            this.lblNotLoggedIn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(794, 26);
            this.toolStrip1.TabIndex = 98;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnApply
            // 
            this.btnApply.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnApply.Image = WinUI.Properties.Resources.ToolbarCheckSmall;
            this.btnApply.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(186, 23);
            this.btnApply.Text = "Shrani in uveljavi spremembe";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblNotLoggedIn
            // 
            this.lblNotLoggedIn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblNotLoggedIn.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblNotLoggedIn.ForeColor = System.Drawing.Color.Red;
            this.lblNotLoggedIn.Name = "lblNotLoggedIn";
            this.lblNotLoggedIn.Size = new System.Drawing.Size(328, 23);
            this.lblNotLoggedIn.Text = "Spremembe stopijo v veljavo šele s klikom na gumb \"Potrdi\".";
            this.lblNotLoggedIn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lblNotLoggedIn.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.btnApply2);
            this.panel1.Controls.Add(this.gbMisc);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.gbVideoApp);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.gbDownloads);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.gbExplorer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 26);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(794, 570);
            this.panel1.TabIndex = 101;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            this.label8.Location = new System.Drawing.Point(88, 561);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(287, 13);
            this.label8.TabIndex = 110;
            this.label8.Text = "spremembe stopijo v veljavo šele s klikom na gumb \"Potrdi\"";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label8.Visible = false;
            // 
            // btnApply2
            // 
            this.btnApply2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnApply2.Location = new System.Drawing.Point(7, 556);
            this.btnApply2.Name = "btnApply2";
            this.btnApply2.Size = new System.Drawing.Size(75, 23);
            this.btnApply2.TabIndex = 111;
            this.btnApply2.Text = "Potrdi";
            this.btnApply2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnApply2.Visible = false;
            // 
            // gbMisc
            // 
            this.gbMisc.Controls.Add(this.myPanel1);
            this.gbMisc.Controls.Add(this.rbAutoDeleteNewSearchAskForDeletion);
            this.gbMisc.Controls.Add(this.rbAutoDeleteNewSearchDelete);
            this.gbMisc.Controls.Add(this.rbAutoDeleteNewSearchDoNotDelete);
            this.gbMisc.Controls.Add(this.cbAutoDeleteSubtitles);
            this.gbMisc.Controls.Add(this.txtSemiAutomaticSearchIgnoreWords);
            this.gbMisc.Controls.Add(this.label4);
            this.gbMisc.Controls.Add(this.pictureBox4);
            this.gbMisc.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMisc.Location = new System.Drawing.Point(5, 293);
            this.gbMisc.Name = "gbMisc";
            this.gbMisc.Size = new System.Drawing.Size(782, 244);
            this.gbMisc.TabIndex = 107;
            this.gbMisc.TabStop = false;
            this.gbMisc.Text = "Ostale nastavitve";
            this.gbMisc.Enter += new System.EventHandler(this.gbMisc_Enter);
            // 
            // rbAutoDeleteNewSearchAskForDeletion
            // 
            this.rbAutoDeleteNewSearchAskForDeletion.AutoSize = true;
            this.rbAutoDeleteNewSearchAskForDeletion.Location = new System.Drawing.Point(68, 201);
            this.rbAutoDeleteNewSearchAskForDeletion.Name = "rbAutoDeleteNewSearchAskForDeletion";
            this.rbAutoDeleteNewSearchAskForDeletion.Size = new System.Drawing.Size(209, 17);
            this.rbAutoDeleteNewSearchAskForDeletion.TabIndex = 7;
            this.rbAutoDeleteNewSearchAskForDeletion.Text = "Ob novem iskanju me vprašaj za akcijo";
            this.rbAutoDeleteNewSearchAskForDeletion.UseVisualStyleBackColor = true;
            // 
            // rbAutoDeleteNewSearchDelete
            // 
            this.rbAutoDeleteNewSearchDelete.AutoSize = true;
            this.rbAutoDeleteNewSearchDelete.Location = new System.Drawing.Point(68, 178);
            this.rbAutoDeleteNewSearchDelete.Name = "rbAutoDeleteNewSearchDelete";
            this.rbAutoDeleteNewSearchDelete.Size = new System.Drawing.Size(185, 17);
            this.rbAutoDeleteNewSearchDelete.TabIndex = 6;
            this.rbAutoDeleteNewSearchDelete.Text = "Ob novem iskanju samodejno briši";
            this.rbAutoDeleteNewSearchDelete.UseVisualStyleBackColor = true;
            // 
            // rbAutoDeleteNewSearchDoNotDelete
            // 
            this.rbAutoDeleteNewSearchDoNotDelete.AutoSize = true;
            this.rbAutoDeleteNewSearchDoNotDelete.Checked = true;
            this.rbAutoDeleteNewSearchDoNotDelete.Location = new System.Drawing.Point(68, 155);
            this.rbAutoDeleteNewSearchDoNotDelete.Name = "rbAutoDeleteNewSearchDoNotDelete";
            this.rbAutoDeleteNewSearchDoNotDelete.Size = new System.Drawing.Size(204, 17);
            this.rbAutoDeleteNewSearchDoNotDelete.TabIndex = 5;
            this.rbAutoDeleteNewSearchDoNotDelete.TabStop = true;
            this.rbAutoDeleteNewSearchDoNotDelete.Text = "Ob novem iskanju podnapisov ne briši";
            this.rbAutoDeleteNewSearchDoNotDelete.UseVisualStyleBackColor = true;
            // 
            // cbAutoDeleteSubtitles
            // 
            this.cbAutoDeleteSubtitles.AutoSize = true;
            this.cbAutoDeleteSubtitles.Location = new System.Drawing.Point(50, 132);
            this.cbAutoDeleteSubtitles.Name = "cbAutoDeleteSubtitles";
            this.cbAutoDeleteSubtitles.Size = new System.Drawing.Size(231, 17);
            this.cbAutoDeleteSubtitles.TabIndex = 4;
            this.cbAutoDeleteSubtitles.Text = "Samodejno brisanje prenesenih podnapisov";
            this.cbAutoDeleteSubtitles.UseVisualStyleBackColor = true;
            this.cbAutoDeleteSubtitles.CheckedChanged += new System.EventHandler(this.cbAutoDeleteSubtitles_CheckedChanged);
            // 
            // txtSemiAutomaticSearchIgnoreWords
            // 
            this.txtSemiAutomaticSearchIgnoreWords.Location = new System.Drawing.Point(50, 35);
            this.txtSemiAutomaticSearchIgnoreWords.Multiline = true;
            this.txtSemiAutomaticSearchIgnoreWords.Name = "txtSemiAutomaticSearchIgnoreWords";
            this.txtSemiAutomaticSearchIgnoreWords.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSemiAutomaticSearchIgnoreWords.Size = new System.Drawing.Size(452, 80);
            this.txtSemiAutomaticSearchIgnoreWords.TabIndex = 3;
            this.txtSemiAutomaticSearchIgnoreWords.Text = "HDTV DVD XOR AXXO XVID DIVX WS CAPH SEASON EPISODE ENG DVDRIP WS DSR NOTV DIMENSION PROPER R5 PUKKA AC3 MP3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(381, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Izpusti naslednje besede pri samodejnem sestavljanju iskalnega niza iz različice:";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = WinUI.Properties.Resources.SettingsShell;
            this.pictureBox4.Location = new System.Drawing.Point(6, 19);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(35, 32);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(5, 283);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(782, 10);
            this.panel4.TabIndex = 106;
            // 
            // gbVideoApp
            // 
            this.gbVideoApp.Controls.Add(this.btnVideoAppHelp);
            this.gbVideoApp.Controls.Add(this.pictureBox3);
            this.gbVideoApp.Controls.Add(this.label9);
            this.gbVideoApp.Controls.Add(this.txtAppParameters);
            this.gbVideoApp.Controls.Add(this.label3);
            this.gbVideoApp.Controls.Add(this.btnSelectApp);
            this.gbVideoApp.Controls.Add(this.txtAppPath);
            this.gbVideoApp.Controls.Add(this.label2);
            this.gbVideoApp.Controls.Add(this.cbVideoApp);
            this.gbVideoApp.Controls.Add(this.label1);
            this.gbVideoApp.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbVideoApp.Location = new System.Drawing.Point(5, 181);
            this.gbVideoApp.Name = "gbVideoApp";
            this.gbVideoApp.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.gbVideoApp.Size = new System.Drawing.Size(782, 102);
            this.gbVideoApp.TabIndex = 102;
            this.gbVideoApp.TabStop = false;
            this.gbVideoApp.Text = "Zunanja video aplikacije za predvajanje vsebin";
            // 
            // btnVideoAppHelp
            // 
            this.btnVideoAppHelp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnVideoAppHelp.Location = new System.Drawing.Point(314, 18);
            this.btnVideoAppHelp.Name = "btnVideoAppHelp";
            this.btnVideoAppHelp.Size = new System.Drawing.Size(24, 23);
            this.btnVideoAppHelp.TabIndex = 2;
            this.btnVideoAppHelp.Text = "?";
            this.btnVideoAppHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnVideoAppHelp.Click += new System.EventHandler(this.btnVideoAppHelp_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = WinUI.Properties.Resources.SettingsPlay;
            this.pictureBox3.Location = new System.Drawing.Point(6, 22);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(35, 37);
            this.pictureBox3.TabIndex = 128;
            this.pictureBox3.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            this.label9.Location = new System.Drawing.Point(522, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(257, 13);
            this.label9.TabIndex = 125;
            this.label9.Text = "{0} = pot do video datoteke; {1} = pot do podnapisov";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAppParameters
            // 
            this.txtAppParameters.AllowDrop = true;
            this.txtAppParameters.Location = new System.Drawing.Point(165, 72);
            this.txtAppParameters.Name = "txtAppParameters";
            this.txtAppParameters.Size = new System.Drawing.Size(351, 20);
            this.txtAppParameters.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(47, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Parametri:";
            // 
            // btnSelectApp
            // 
            this.btnSelectApp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectApp.Location = new System.Drawing.Point(522, 43);
            this.btnSelectApp.Name = "btnSelectApp";
            this.btnSelectApp.Size = new System.Drawing.Size(75, 23);
            this.btnSelectApp.TabIndex = 4;
            this.btnSelectApp.Text = "Izberi...";
            this.btnSelectApp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectApp.Click += new System.EventHandler(this.btnSelectApp_Click);
            // 
            // txtAppPath
            // 
            this.txtAppPath.AllowDrop = true;
            this.txtAppPath.Location = new System.Drawing.Point(165, 46);
            this.txtAppPath.Name = "txtAppPath";
            this.txtAppPath.Size = new System.Drawing.Size(351, 20);
            this.txtAppPath.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Lokacija aplikacije:";
            // 
            // cbVideoApp
            // 
            this.cbVideoApp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideoApp.FormattingEnabled = true;
            this.cbVideoApp.Location = new System.Drawing.Point(165, 19);
            this.cbVideoApp.Name = "cbVideoApp";
            this.cbVideoApp.Size = new System.Drawing.Size(143, 21);
            this.cbVideoApp.TabIndex = 1;
            this.cbVideoApp.SelectedIndexChanged += new System.EventHandler(this.cbVideoApp_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Video aplikacija:";
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(5, 171);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(782, 10);
            this.panel3.TabIndex = 104;
            // 
            // gbDownloads
            // 
            this.gbDownloads.Controls.Add(this.pictureBox2);
            this.gbDownloads.Controls.Add(this.btnSelectDownloadsFolder);
            this.gbDownloads.Controls.Add(this.txtDownloadsFolder);
            this.gbDownloads.Controls.Add(this.rbDownloadsPredefined);
            this.gbDownloads.Controls.Add(this.rbDownloadsVideo);
            this.gbDownloads.Controls.Add(this.rbDownloadsManual);
            this.gbDownloads.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDownloads.Location = new System.Drawing.Point(5, 78);
            this.gbDownloads.Name = "gbDownloads";
            this.gbDownloads.Size = new System.Drawing.Size(782, 93);
            this.gbDownloads.TabIndex = 101;
            this.gbDownloads.TabStop = false;
            this.gbDownloads.Text = "Mapa za shranjevanje podnapisov";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = WinUI.Properties.Resources.SettingsFolder;
            this.pictureBox2.Location = new System.Drawing.Point(6, 19);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 27);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // btnSelectDownloadsFolder
            // 
            this.btnSelectDownloadsFolder.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectDownloadsFolder.Location = new System.Drawing.Point(522, 65);
            this.btnSelectDownloadsFolder.Name = "btnSelectDownloadsFolder";
            this.btnSelectDownloadsFolder.Size = new System.Drawing.Size(75, 23);
            this.btnSelectDownloadsFolder.TabIndex = 11;
            this.btnSelectDownloadsFolder.Text = "Izberi...";
            this.btnSelectDownloadsFolder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectDownloadsFolder.Click += new System.EventHandler(this.btnSelectDownloadsFolder_Click);
            // 
            // txtDownloadsFolder
            // 
            this.txtDownloadsFolder.AllowDrop = true;
            this.txtDownloadsFolder.Location = new System.Drawing.Point(165, 67);
            this.txtDownloadsFolder.Name = "txtDownloadsFolder";
            this.txtDownloadsFolder.Size = new System.Drawing.Size(351, 20);
            this.txtDownloadsFolder.TabIndex = 10;
            // 
            // rbDownloadsPredefined
            // 
            this.rbDownloadsPredefined.AutoSize = true;
            this.rbDownloadsPredefined.Location = new System.Drawing.Point(50, 68);
            this.rbDownloadsPredefined.Name = "rbDownloadsPredefined";
            this.rbDownloadsPredefined.Size = new System.Drawing.Size(98, 17);
            this.rbDownloadsPredefined.TabIndex = 2;
            this.rbDownloadsPredefined.Text = "Mapa na disku:";
            this.rbDownloadsPredefined.UseVisualStyleBackColor = true;
            // 
            // rbDownloadsVideo
            // 
            this.rbDownloadsVideo.AutoSize = true;
            this.rbDownloadsVideo.Location = new System.Drawing.Point(50, 45);
            this.rbDownloadsVideo.Name = "rbDownloadsVideo";
            this.rbDownloadsVideo.Size = new System.Drawing.Size(134, 17);
            this.rbDownloadsVideo.TabIndex = 1;
            this.rbDownloadsVideo.Text = "Mapa z video datoteko";
            this.rbDownloadsVideo.UseVisualStyleBackColor = true;
            // 
            // rbDownloadsManual
            // 
            this.rbDownloadsManual.AutoSize = true;
            this.rbDownloadsManual.Checked = true;
            this.rbDownloadsManual.Location = new System.Drawing.Point(50, 22);
            this.rbDownloadsManual.Name = "rbDownloadsManual";
            this.rbDownloadsManual.Size = new System.Drawing.Size(137, 17);
            this.rbDownloadsManual.TabIndex = 0;
            this.rbDownloadsManual.TabStop = true;
            this.rbDownloadsManual.Text = "Vedno določi uporabnik";
            this.rbDownloadsManual.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 68);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(782, 10);
            this.panel2.TabIndex = 103;
            // 
            // gbExplorer
            // 
            this.gbExplorer.Controls.Add(this.pictureBox1);
            this.gbExplorer.Controls.Add(this.cbContextMenu);
            this.gbExplorer.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbExplorer.Location = new System.Drawing.Point(5, 5);
            this.gbExplorer.Name = "gbExplorer";
            this.gbExplorer.Size = new System.Drawing.Size(782, 63);
            this.gbExplorer.TabIndex = 100;
            this.gbExplorer.TabStop = false;
            this.gbExplorer.Text = "Integracija s sistemom";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = WinUI.Properties.Resources.SettingsExplorer;
            this.pictureBox1.Location = new System.Drawing.Point(6, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 35);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // cbContextMenu
            // 
            this.cbContextMenu.AutoSize = true;
            this.cbContextMenu.Location = new System.Drawing.Point(50, 19);
            this.cbContextMenu.Name = "cbContextMenu";
            this.cbContextMenu.Size = new System.Drawing.Size(280, 17);
            this.cbContextMenu.TabIndex = 0;
            this.cbContextMenu.Text = "Prikaži bližnjico za prenos podnapisov v Raziskovalcu";
            this.cbContextMenu.UseVisualStyleBackColor = true;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.rbEncodingUnicode);
            this.myPanel1.Controls.Add(this.rbEncodingUTF8);
            this.myPanel1.Controls.Add(this.txtEncodingCodePage);
            this.myPanel1.Controls.Add(this.rbEncodingCodePage);
            this.myPanel1.Controls.Add(this.rbEncodingANSI);
            this.myPanel1.Controls.Add(this.lblSubtitleEncoding);
            this.myPanel1.Location = new System.Drawing.Point(397, 132);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(200, 110);
            this.myPanel1.TabIndex = 12;
            // 
            // txtEncodingCodePage
            // 
            this.txtEncodingCodePage.Enabled = false;
            this.txtEncodingCodePage.Location = new System.Drawing.Point(101, 44);
            this.txtEncodingCodePage.Name = "txtEncodingCodePage";
            this.txtEncodingCodePage.Size = new System.Drawing.Size(46, 20);
            this.txtEncodingCodePage.TabIndex = 15;
            this.txtEncodingCodePage.Text = "1250";
            // 
            // rbEncodingCodePage
            // 
            this.rbEncodingCodePage.AutoSize = true;
            this.rbEncodingCodePage.Location = new System.Drawing.Point(15, 44);
            this.rbEncodingCodePage.Name = "rbEncodingCodePage";
            this.rbEncodingCodePage.Size = new System.Drawing.Size(80, 17);
            this.rbEncodingCodePage.TabIndex = 14;
            this.rbEncodingCodePage.Text = "Code page:";
            this.rbEncodingCodePage.UseVisualStyleBackColor = true;
            this.rbEncodingCodePage.CheckedChanged += new System.EventHandler(this.rbEncodingCodePage_CheckedChanged);
            // 
            // rbEncodingANSI
            // 
            this.rbEncodingANSI.AutoSize = true;
            this.rbEncodingANSI.Checked = true;
            this.rbEncodingANSI.Location = new System.Drawing.Point(15, 21);
            this.rbEncodingANSI.Name = "rbEncodingANSI";
            this.rbEncodingANSI.Size = new System.Drawing.Size(50, 17);
            this.rbEncodingANSI.TabIndex = 13;
            this.rbEncodingANSI.TabStop = true;
            this.rbEncodingANSI.Text = "ANSI";
            this.rbEncodingANSI.UseVisualStyleBackColor = true;
            // 
            // lblSubtitleEncoding
            // 
            this.lblSubtitleEncoding.AutoSize = true;
            this.lblSubtitleEncoding.Location = new System.Drawing.Point(-3, 0);
            this.lblSubtitleEncoding.Name = "lblSubtitleEncoding";
            this.lblSubtitleEncoding.Size = new System.Drawing.Size(93, 13);
            this.lblSubtitleEncoding.TabIndex = 12;
            this.lblSubtitleEncoding.Text = "Kodiranje datotek:";
            // 
            // rbEncodingUTF8
            // 
            this.rbEncodingUTF8.AutoSize = true;
            this.rbEncodingUTF8.Location = new System.Drawing.Point(15, 67);
            this.rbEncodingUTF8.Name = "rbEncodingUTF8";
            this.rbEncodingUTF8.Size = new System.Drawing.Size(55, 17);
            this.rbEncodingUTF8.TabIndex = 16;
            this.rbEncodingUTF8.Text = "UTF-8";
            this.rbEncodingUTF8.UseVisualStyleBackColor = true;
            // 
            // rbEncodingUnicode
            // 
            this.rbEncodingUnicode.AutoSize = true;
            this.rbEncodingUnicode.Location = new System.Drawing.Point(15, 90);
            this.rbEncodingUnicode.Name = "rbEncodingUnicode";
            this.rbEncodingUnicode.Size = new System.Drawing.Size(65, 17);
            this.rbEncodingUnicode.TabIndex = 17;
            this.rbEncodingUnicode.Text = "Unicode";
            this.rbEncodingUnicode.UseVisualStyleBackColor = true;
            // 
            // PageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "PageSettings";
            this.Size = new System.Drawing.Size(794, 596);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbMisc.ResumeLayout(false);
            this.gbMisc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.gbVideoApp.ResumeLayout(false);
            this.gbVideoApp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.gbDownloads.ResumeLayout(false);
            this.gbDownloads.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.gbExplorer.ResumeLayout(false);
            this.gbExplorer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnApply;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private MyPanel panel1;
        private System.Windows.Forms.Label label8;
        private WinUI.Controls.Button.Button btnApply2;
        private MyGroupBox gbMisc;
        private System.Windows.Forms.RadioButton rbAutoDeleteNewSearchAskForDeletion;
        private System.Windows.Forms.RadioButton rbAutoDeleteNewSearchDelete;
        private System.Windows.Forms.RadioButton rbAutoDeleteNewSearchDoNotDelete;
        private System.Windows.Forms.CheckBox cbAutoDeleteSubtitles;
        private MyTextBox txtSemiAutomaticSearchIgnoreWords;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private MyPanel panel4;
        private MyGroupBox gbVideoApp;
        private WinUI.Controls.Button.Button btnVideoAppHelp;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label9;
        private MyTextBox txtAppParameters;
        private System.Windows.Forms.Label label3;
        private WinUI.Controls.Button.Button btnSelectApp;
        private MyTextBox txtAppPath;
        private System.Windows.Forms.Label label2;
        private MyComboBox cbVideoApp;
        private System.Windows.Forms.Label label1;
        private MyPanel panel3;
        private MyGroupBox gbDownloads;
        private System.Windows.Forms.PictureBox pictureBox2;
        private WinUI.Controls.Button.Button btnSelectDownloadsFolder;
        private MyTextBox txtDownloadsFolder;
        private System.Windows.Forms.RadioButton rbDownloadsPredefined;
        private System.Windows.Forms.RadioButton rbDownloadsVideo;
        private System.Windows.Forms.RadioButton rbDownloadsManual;
        private MyPanel panel2;
        private MyGroupBox gbExplorer;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox cbContextMenu;
        private System.Windows.Forms.ToolStripLabel lblNotLoggedIn;
        private MyPanel myPanel1;
        private System.Windows.Forms.RadioButton rbEncodingUnicode;
        private System.Windows.Forms.RadioButton rbEncodingUTF8;
        private MyTextBox txtEncodingCodePage;
        private System.Windows.Forms.RadioButton rbEncodingCodePage;
        private System.Windows.Forms.RadioButton rbEncodingANSI;
        private System.Windows.Forms.Label lblSubtitleEncoding;
    }
}
