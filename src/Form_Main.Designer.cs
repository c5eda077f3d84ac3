namespace WELVINEX
{
    partial class Form_Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            m_notifyicon.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.filleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxClient = new System.Windows.Forms.GroupBox();
            this.buttonRunFlash = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelClientInfo2Data = new System.Windows.Forms.Label();
            this.labelClientInfo1Data = new System.Windows.Forms.Label();
            this.labelClientNameData = new System.Windows.Forms.Label();
            this.labelNameData = new System.Windows.Forms.Label();
            this.labelClientInfo2 = new System.Windows.Forms.Label();
            this.labelClientInfo1 = new System.Windows.Forms.Label();
            this.labelClientName = new System.Windows.Forms.Label();
            this.labelReceivedC = new System.Windows.Forms.Label();
            this.listBoxDevices = new System.Windows.Forms.ListBox();
            this.groupBoxServer = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelServerNextSyncData = new System.Windows.Forms.Label();
            this.labelServerLastSyncData = new System.Windows.Forms.Label();
            this.labelServerNameData = new System.Windows.Forms.Label();
            this.labelReceivedS = new System.Windows.Forms.Label();
            this.listBoxReceivedS = new System.Windows.Forms.ListBox();
            this.labelServerNextSync = new System.Windows.Forms.Label();
            this.labelServerLastSync = new System.Windows.Forms.Label();
            this.labelServerName = new System.Windows.Forms.Label();
            this.listBoxLog = new System.Windows.Forms.ListBox();
            this.labelLog = new System.Windows.Forms.Label();
            this.labelStatus1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelConnected = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelKarma1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelKarma2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.groupBoxClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filleToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.loggingToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(622, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // filleToolStripMenuItem
            // 
            this.filleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newEditToolStripMenuItem,
            this.loadToolStripMenuItem});
            this.filleToolStripMenuItem.Name = "filleToolStripMenuItem";
            this.filleToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.filleToolStripMenuItem.Text = "&Connection";
            // 
            // newEditToolStripMenuItem
            // 
            this.newEditToolStripMenuItem.Name = "newEditToolStripMenuItem";
            this.newEditToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newEditToolStripMenuItem.Text = "&Manage";
            this.newEditToolStripMenuItem.Click += new System.EventHandler(this.newEditToolStripMenuItem_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.loadToolStripMenuItem.Text = "&Load";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "&Settings";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // loggingToolStripMenuItem
            // 
            this.loggingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showLogToolStripMenuItem});
            this.loggingToolStripMenuItem.Name = "loggingToolStripMenuItem";
            this.loggingToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.loggingToolStripMenuItem.Text = "Logging";
            this.loggingToolStripMenuItem.Visible = false;
            // 
            // showLogToolStripMenuItem
            // 
            this.showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
            this.showLogToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.showLogToolStripMenuItem.Text = "Show log";
            this.showLogToolStripMenuItem.Click += new System.EventHandler(this.showLogToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // groupBoxClient
            // 
            this.groupBoxClient.Controls.Add(this.buttonRunFlash);
            this.groupBoxClient.Controls.Add(this.pictureBox1);
            this.groupBoxClient.Controls.Add(this.labelClientInfo2Data);
            this.groupBoxClient.Controls.Add(this.labelClientInfo1Data);
            this.groupBoxClient.Controls.Add(this.labelClientNameData);
            this.groupBoxClient.Controls.Add(this.labelNameData);
            this.groupBoxClient.Controls.Add(this.labelClientInfo2);
            this.groupBoxClient.Controls.Add(this.labelClientInfo1);
            this.groupBoxClient.Controls.Add(this.labelClientName);
            this.groupBoxClient.Controls.Add(this.labelReceivedC);
            this.groupBoxClient.Controls.Add(this.listBoxDevices);
            this.groupBoxClient.Location = new System.Drawing.Point(10, 37);
            this.groupBoxClient.Name = "groupBoxClient";
            this.groupBoxClient.Size = new System.Drawing.Size(294, 256);
            this.groupBoxClient.TabIndex = 0;
            this.groupBoxClient.TabStop = false;
            this.groupBoxClient.Text = "Client";
            // 
            // buttonRunFlash
            // 
            this.buttonRunFlash.Location = new System.Drawing.Point(193, 60);
            this.buttonRunFlash.Name = "buttonRunFlash";
            this.buttonRunFlash.Size = new System.Drawing.Size(61, 20);
            this.buttonRunFlash.TabIndex = 0;
            this.buttonRunFlash.Text = "Turn ON";
            this.buttonRunFlash.UseVisualStyleBackColor = true;
            this.buttonRunFlash.Click += new System.EventHandler(this.buttonRunFlash_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELVINEX.Properties.Resources.BTicon;
            this.pictureBox1.Location = new System.Drawing.Point(18, 101);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 26);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // labelClientInfo2Data
            // 
            this.labelClientInfo2Data.AutoSize = true;
            this.labelClientInfo2Data.Location = new System.Drawing.Point(92, 64);
            this.labelClientInfo2Data.Name = "labelClientInfo2Data";
            this.labelClientInfo2Data.Size = new System.Drawing.Size(10, 13);
            this.labelClientInfo2Data.TabIndex = 0;
            this.labelClientInfo2Data.Text = "-";
            // 
            // labelClientInfo1Data
            // 
            this.labelClientInfo1Data.AutoSize = true;
            this.labelClientInfo1Data.Location = new System.Drawing.Point(92, 41);
            this.labelClientInfo1Data.Name = "labelClientInfo1Data";
            this.labelClientInfo1Data.Size = new System.Drawing.Size(10, 13);
            this.labelClientInfo1Data.TabIndex = 0;
            this.labelClientInfo1Data.Text = "-";
            // 
            // labelClientNameData
            // 
            this.labelClientNameData.AutoSize = true;
            this.labelClientNameData.Location = new System.Drawing.Point(92, 16);
            this.labelClientNameData.Name = "labelClientNameData";
            this.labelClientNameData.Size = new System.Drawing.Size(10, 13);
            this.labelClientNameData.TabIndex = 0;
            this.labelClientNameData.Text = "-";
            // 
            // labelNameData
            // 
            this.labelNameData.AutoSize = true;
            this.labelNameData.Location = new System.Drawing.Point(170, 19);
            this.labelNameData.Name = "labelNameData";
            this.labelNameData.Size = new System.Drawing.Size(0, 13);
            this.labelNameData.TabIndex = 0;
            // 
            // labelClientInfo2
            // 
            this.labelClientInfo2.AutoSize = true;
            this.labelClientInfo2.Location = new System.Drawing.Point(16, 64);
            this.labelClientInfo2.Name = "labelClientInfo2";
            this.labelClientInfo2.Size = new System.Drawing.Size(35, 13);
            this.labelClientInfo2.TabIndex = 0;
            this.labelClientInfo2.Text = "Flash:";
            // 
            // labelClientInfo1
            // 
            this.labelClientInfo1.AutoSize = true;
            this.labelClientInfo1.Location = new System.Drawing.Point(16, 41);
            this.labelClientInfo1.Name = "labelClientInfo1";
            this.labelClientInfo1.Size = new System.Drawing.Size(59, 13);
            this.labelClientInfo1.TabIndex = 0;
            this.labelClientInfo1.Text = "BT device:";
            // 
            // labelClientName
            // 
            this.labelClientName.AutoSize = true;
            this.labelClientName.Location = new System.Drawing.Point(16, 19);
            this.labelClientName.Name = "labelClientName";
            this.labelClientName.Size = new System.Drawing.Size(38, 13);
            this.labelClientName.TabIndex = 0;
            this.labelClientName.Text = "Name:";
            // 
            // labelReceivedC
            // 
            this.labelReceivedC.AutoSize = true;
            this.labelReceivedC.Location = new System.Drawing.Point(50, 109);
            this.labelReceivedC.Name = "labelReceivedC";
            this.labelReceivedC.Size = new System.Drawing.Size(74, 13);
            this.labelReceivedC.TabIndex = 0;
            this.labelReceivedC.Text = "Received files";
            // 
            // listBoxDevices
            // 
            this.listBoxDevices.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listBoxDevices.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxDevices.FormattingEnabled = true;
            this.listBoxDevices.Location = new System.Drawing.Point(18, 133);
            this.listBoxDevices.Name = "listBoxDevices";
            this.listBoxDevices.Size = new System.Drawing.Size(258, 108);
            this.listBoxDevices.TabIndex = 0;
            this.listBoxDevices.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstBox_DrawItem);
            // 
            // groupBoxServer
            // 
            this.groupBoxServer.Controls.Add(this.pictureBox2);
            this.groupBoxServer.Controls.Add(this.labelServerNextSyncData);
            this.groupBoxServer.Controls.Add(this.labelServerLastSyncData);
            this.groupBoxServer.Controls.Add(this.labelServerNameData);
            this.groupBoxServer.Controls.Add(this.labelReceivedS);
            this.groupBoxServer.Controls.Add(this.listBoxReceivedS);
            this.groupBoxServer.Controls.Add(this.labelServerNextSync);
            this.groupBoxServer.Controls.Add(this.labelServerLastSync);
            this.groupBoxServer.Controls.Add(this.labelServerName);
            this.groupBoxServer.Location = new System.Drawing.Point(322, 37);
            this.groupBoxServer.Name = "groupBoxServer";
            this.groupBoxServer.Size = new System.Drawing.Size(294, 256);
            this.groupBoxServer.TabIndex = 0;
            this.groupBoxServer.TabStop = false;
            this.groupBoxServer.Text = "Server";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WELVINEX.Properties.Resources.serverIcon1;
            this.pictureBox2.Location = new System.Drawing.Point(18, 101);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(50, 28);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // labelServerNextSyncData
            // 
            this.labelServerNextSyncData.AutoSize = true;
            this.labelServerNextSyncData.Location = new System.Drawing.Point(97, 64);
            this.labelServerNextSyncData.Name = "labelServerNextSyncData";
            this.labelServerNextSyncData.Size = new System.Drawing.Size(10, 13);
            this.labelServerNextSyncData.TabIndex = 0;
            this.labelServerNextSyncData.Text = "-";
            this.labelServerNextSyncData.Visible = false;
            // 
            // labelServerLastSyncData
            // 
            this.labelServerLastSyncData.AutoSize = true;
            this.labelServerLastSyncData.Location = new System.Drawing.Point(97, 41);
            this.labelServerLastSyncData.Name = "labelServerLastSyncData";
            this.labelServerLastSyncData.Size = new System.Drawing.Size(10, 13);
            this.labelServerLastSyncData.TabIndex = 0;
            this.labelServerLastSyncData.Text = "-";
            // 
            // labelServerNameData
            // 
            this.labelServerNameData.AutoSize = true;
            this.labelServerNameData.Location = new System.Drawing.Point(97, 16);
            this.labelServerNameData.Name = "labelServerNameData";
            this.labelServerNameData.Size = new System.Drawing.Size(10, 13);
            this.labelServerNameData.TabIndex = 0;
            this.labelServerNameData.Text = "-";
            // 
            // labelReceivedS
            // 
            this.labelReceivedS.AutoSize = true;
            this.labelReceivedS.Location = new System.Drawing.Point(76, 109);
            this.labelReceivedS.Name = "labelReceivedS";
            this.labelReceivedS.Size = new System.Drawing.Size(74, 13);
            this.labelReceivedS.TabIndex = 0;
            this.labelReceivedS.Text = "Received files";
            // 
            // listBoxReceivedS
            // 
            this.listBoxReceivedS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listBoxReceivedS.FormattingEnabled = true;
            this.listBoxReceivedS.Location = new System.Drawing.Point(18, 133);
            this.listBoxReceivedS.Name = "listBoxReceivedS";
            this.listBoxReceivedS.Size = new System.Drawing.Size(257, 108);
            this.listBoxReceivedS.TabIndex = 0;
            // 
            // labelServerNextSync
            // 
            this.labelServerNextSync.AutoSize = true;
            this.labelServerNextSync.Location = new System.Drawing.Point(11, 64);
            this.labelServerNextSync.Name = "labelServerNextSync";
            this.labelServerNextSync.Size = new System.Drawing.Size(57, 13);
            this.labelServerNextSync.TabIndex = 0;
            this.labelServerNextSync.Text = "Next sync:";
            this.labelServerNextSync.Visible = false;
            // 
            // labelServerLastSync
            // 
            this.labelServerLastSync.AutoSize = true;
            this.labelServerLastSync.Location = new System.Drawing.Point(11, 41);
            this.labelServerLastSync.Name = "labelServerLastSync";
            this.labelServerLastSync.Size = new System.Drawing.Size(34, 13);
            this.labelServerLastSync.TabIndex = 0;
            this.labelServerLastSync.Text = "Sync:";
            // 
            // labelServerName
            // 
            this.labelServerName.AutoSize = true;
            this.labelServerName.Location = new System.Drawing.Point(11, 19);
            this.labelServerName.Name = "labelServerName";
            this.labelServerName.Size = new System.Drawing.Size(38, 13);
            this.labelServerName.TabIndex = 0;
            this.labelServerName.Text = "Name:";
            // 
            // listBoxLog
            // 
            this.listBoxLog.FormattingEnabled = true;
            this.listBoxLog.Location = new System.Drawing.Point(10, 318);
            this.listBoxLog.Name = "listBoxLog";
            this.listBoxLog.Size = new System.Drawing.Size(606, 69);
            this.listBoxLog.TabIndex = 0;
            // 
            // labelLog
            // 
            this.labelLog.AutoSize = true;
            this.labelLog.Location = new System.Drawing.Point(12, 301);
            this.labelLog.Name = "labelLog";
            this.labelLog.Size = new System.Drawing.Size(25, 13);
            this.labelLog.TabIndex = 0;
            this.labelLog.Text = "Log";
            // 
            // labelStatus1
            // 
            this.labelStatus1.Name = "labelStatus1";
            this.labelStatus1.Size = new System.Drawing.Size(42, 17);
            this.labelStatus1.Text = "Status:";
            // 
            // labelConnected
            // 
            this.labelConnected.Margin = new System.Windows.Forms.Padding(0, 3, 70, 2);
            this.labelConnected.Name = "labelConnected";
            this.labelConnected.Size = new System.Drawing.Size(86, 17);
            this.labelConnected.Text = "Not connected";
            // 
            // labelKarma1
            // 
            this.labelKarma1.Name = "labelKarma1";
            this.labelKarma1.Size = new System.Drawing.Size(44, 17);
            this.labelKarma1.Text = "Karma:";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Margin = new System.Windows.Forms.Padding(250, 3, 0, 3);
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelStatus1,
            this.labelConnected,
            this.labelKarma1,
            this.labelKarma2,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 388);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(622, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelKarma2
            // 
            this.labelKarma2.Name = "labelKarma2";
            this.labelKarma2.Size = new System.Drawing.Size(22, 17);
            this.labelKarma2.Text = "___";
            // 
            // Form_Main
            // 
            this.ClientSize = new System.Drawing.Size(622, 410);
            this.Controls.Add(this.labelLog);
            this.Controls.Add(this.listBoxLog);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBoxServer);
            this.Controls.Add(this.groupBoxClient);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximumSize = new System.Drawing.Size(638, 446);
            this.MinimumSize = new System.Drawing.Size(638, 446);
            this.Name = "Form_Main";
            this.Text = "NetworkStreetArt";
            this.Shown += new System.EventHandler(this.Form_Main_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBoxClient.ResumeLayout(false);
            this.groupBoxClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxServer.ResumeLayout(false);
            this.groupBoxServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem filleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newEditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBoxClient;
        private System.Windows.Forms.GroupBox groupBoxServer;
        private System.Windows.Forms.Label labelReceivedC;
        private System.Windows.Forms.ListBox listBoxDevices;
        private System.Windows.Forms.ListBox listBoxLog;
        private System.Windows.Forms.Label labelClientInfo2;
        private System.Windows.Forms.Label labelClientInfo1;
        private System.Windows.Forms.Label labelClientName;
        private System.Windows.Forms.Label labelServerNextSync;
        private System.Windows.Forms.Label labelServerLastSync;
        private System.Windows.Forms.Label labelServerName;
        private System.Windows.Forms.ListBox listBoxReceivedS;
        private System.Windows.Forms.Label labelLog;
        private System.Windows.Forms.Label labelReceivedS;
        private System.Windows.Forms.Label labelServerNameData;
        private System.Windows.Forms.Label labelClientNameData;
        private System.Windows.Forms.Label labelNameData;
        private System.Windows.Forms.Label labelClientInfo2Data;
        private System.Windows.Forms.Label labelClientInfo1Data;
        private System.Windows.Forms.Label labelServerNextSyncData;
        private System.Windows.Forms.Label labelServerLastSyncData;
        private System.Windows.Forms.ToolStripStatusLabel labelStatus1;
        private System.Windows.Forms.ToolStripStatusLabel labelConnected;
        private System.Windows.Forms.ToolStripStatusLabel labelKarma1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labelKarma2;
        private System.Windows.Forms.ToolStripMenuItem loggingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showLogToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button buttonRunFlash;
    }
}
