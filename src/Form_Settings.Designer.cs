using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELVINEX
{
	public partial class Form_Settings
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonStorno;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.ErrorProvider error;
		private System.Windows.Forms.TabControl tabControlSettings;
		private System.Windows.Forms.TabPage tabPageLog;
		private System.Windows.Forms.GroupBox groupBoxLog2;
		private System.Windows.Forms.Label labelLogSize;
		private System.Windows.Forms.ComboBox comboBoxLogSize;
		private System.Windows.Forms.GroupBox groupBoxLog1;
		private System.Windows.Forms.Label labelLogOpts;
		private System.Windows.Forms.CheckBox checkBoxLogInfo;
		private System.Windows.Forms.CheckBox checkBoxLogWarn;
		private System.Windows.Forms.CheckBox checkBoxLogError;
		private System.Windows.Forms.TabPage tabPageDisplay;
		private System.Windows.Forms.GroupBox groupBoxDisplayBG;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.GroupBox groupBoxSessionAdd;
		private System.Windows.Forms.Button buttonSessionSave;
		private System.Windows.Forms.Label labelSessionName;
		private System.Windows.Forms.TextBox textBoxSessionName;
		private System.Windows.Forms.Label labelSessionPassword;
		private System.Windows.Forms.Label labelSessionUsername;
		private System.Windows.Forms.Label labelSessionAddress;
		private System.Windows.Forms.TextBox textBoxSessionUsername;
		private System.Windows.Forms.TextBox textBoxSessionPassword;
		private System.Windows.Forms.TextBox textBoxSessionAddress;
		private System.Windows.Forms.GroupBox groupBoxSessionSaved;
		private System.Windows.Forms.Button buttonSessionDelete;
		private System.Windows.Forms.ListBox listBoxSession;
		private System.Windows.Forms.Panel panelDiasplaySeeColor;
		private System.Windows.Forms.TrackBar trackBarDisplayBGColor;
		private System.Windows.Forms.ComboBox comboBoxDisplayBGImage;
		private System.Windows.Forms.RadioButton radioButtonDisplayBGColor;
		private System.Windows.Forms.RadioButton radioButtonDisplayBGImage;
		private System.Windows.Forms.Label labelDisplayFG;
		private System.Windows.Forms.ComboBox comboBoxDesigns;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownMediaShowed;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox comboBoxAutostart;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBoxAutoInTray;
		private System.Windows.Forms.CheckBox checkBoxAutoEnable;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox checkBoxAutoFlash;
		private System.Windows.Forms.GroupBox gbStyle;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbStyles;
		private System.Windows.Forms.CheckBox cbGlitchVideos;
		private System.Windows.Forms.Button bRegister;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Settings));
			this.buttonStorno = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.error = new System.Windows.Forms.ErrorProvider(this.components);
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.groupBoxSessionAdd = new System.Windows.Forms.GroupBox();
			this.buttonSessionSave = new System.Windows.Forms.Button();
			this.labelSessionName = new System.Windows.Forms.Label();
			this.textBoxSessionName = new System.Windows.Forms.TextBox();
			this.labelSessionPassword = new System.Windows.Forms.Label();
			this.labelSessionUsername = new System.Windows.Forms.Label();
			this.labelSessionAddress = new System.Windows.Forms.Label();
			this.textBoxSessionUsername = new System.Windows.Forms.TextBox();
			this.textBoxSessionPassword = new System.Windows.Forms.TextBox();
			this.textBoxSessionAddress = new System.Windows.Forms.TextBox();
			this.groupBoxSessionSaved = new System.Windows.Forms.GroupBox();
			this.buttonSessionDelete = new System.Windows.Forms.Button();
			this.listBoxSession = new System.Windows.Forms.ListBox();
			this.tabPageDisplay = new System.Windows.Forms.TabPage();
			this.gbStyle = new System.Windows.Forms.GroupBox();
			this.cbGlitchVideos = new System.Windows.Forms.CheckBox();
			this.cbStyles = new System.Windows.Forms.ComboBox();
			this.comboBoxDesigns = new System.Windows.Forms.ComboBox();
			this.labelDisplayFG = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.numericUpDownMediaShowed = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxDisplayBG = new System.Windows.Forms.GroupBox();
			this.radioButtonDisplayBGColor = new System.Windows.Forms.RadioButton();
			this.radioButtonDisplayBGImage = new System.Windows.Forms.RadioButton();
			this.panelDiasplaySeeColor = new System.Windows.Forms.Panel();
			this.trackBarDisplayBGColor = new System.Windows.Forms.TrackBar();
			this.comboBoxDisplayBGImage = new System.Windows.Forms.ComboBox();
			this.tabPageLog = new System.Windows.Forms.TabPage();
			this.groupBoxLog2 = new System.Windows.Forms.GroupBox();
			this.labelLogSize = new System.Windows.Forms.Label();
			this.comboBoxLogSize = new System.Windows.Forms.ComboBox();
			this.groupBoxLog1 = new System.Windows.Forms.GroupBox();
			this.labelLogOpts = new System.Windows.Forms.Label();
			this.checkBoxLogInfo = new System.Windows.Forms.CheckBox();
			this.checkBoxLogWarn = new System.Windows.Forms.CheckBox();
			this.checkBoxLogError = new System.Windows.Forms.CheckBox();
			this.tabControlSettings = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.checkBoxAutoFlash = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.checkBoxAutoInTray = new System.Windows.Forms.CheckBox();
			this.comboBoxAutostart = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBoxAutoEnable = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.bRegister = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			this.tabPage5.SuspendLayout();
			this.groupBoxSessionAdd.SuspendLayout();
			this.groupBoxSessionSaved.SuspendLayout();
			this.tabPageDisplay.SuspendLayout();
			this.gbStyle.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMediaShowed)).BeginInit();
			this.groupBoxDisplayBG.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarDisplayBGColor)).BeginInit();
			this.tabPageLog.SuspendLayout();
			this.groupBoxLog2.SuspendLayout();
			this.groupBoxLog1.SuspendLayout();
			this.tabControlSettings.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonStorno
			// 
			this.buttonStorno.Location = new System.Drawing.Point(414, 314);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(75, 23);
			this.buttonStorno.TabIndex = 9;
			this.buttonStorno.Text = "Cancel";
			this.buttonStorno.UseVisualStyleBackColor = true;
			this.buttonStorno.Click += new System.EventHandler(this.buttonStorno_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(333, 314);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 8;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// error
			// 
			this.error.ContainerControl = this;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.groupBoxSessionAdd);
			this.tabPage5.Controls.Add(this.groupBoxSessionSaved);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(478, 272);
			this.tabPage5.TabIndex = 0;
			this.tabPage5.Text = "Connection";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// groupBoxSessionAdd
			// 
			this.groupBoxSessionAdd.Controls.Add(this.bRegister);
			this.groupBoxSessionAdd.Controls.Add(this.buttonSessionSave);
			this.groupBoxSessionAdd.Controls.Add(this.labelSessionName);
			this.groupBoxSessionAdd.Controls.Add(this.textBoxSessionName);
			this.groupBoxSessionAdd.Controls.Add(this.labelSessionPassword);
			this.groupBoxSessionAdd.Controls.Add(this.labelSessionUsername);
			this.groupBoxSessionAdd.Controls.Add(this.labelSessionAddress);
			this.groupBoxSessionAdd.Controls.Add(this.textBoxSessionUsername);
			this.groupBoxSessionAdd.Controls.Add(this.textBoxSessionPassword);
			this.groupBoxSessionAdd.Controls.Add(this.textBoxSessionAddress);
			this.groupBoxSessionAdd.Location = new System.Drawing.Point(14, 6);
			this.groupBoxSessionAdd.Name = "groupBoxSessionAdd";
			this.groupBoxSessionAdd.Size = new System.Drawing.Size(444, 108);
			this.groupBoxSessionAdd.TabIndex = 0;
			this.groupBoxSessionAdd.TabStop = false;
			this.groupBoxSessionAdd.Text = "Add server connection";
			// 
			// buttonSessionSave
			// 
			this.buttonSessionSave.Location = new System.Drawing.Point(366, 76);
			this.buttonSessionSave.Name = "buttonSessionSave";
			this.buttonSessionSave.Size = new System.Drawing.Size(63, 20);
			this.buttonSessionSave.TabIndex = 5;
			this.buttonSessionSave.Text = "Save";
			this.buttonSessionSave.UseVisualStyleBackColor = true;
			this.buttonSessionSave.Click += new System.EventHandler(this.buttonSessionSave_Click);
			// 
			// labelSessionName
			// 
			this.labelSessionName.AutoSize = true;
			this.labelSessionName.Location = new System.Drawing.Point(12, 15);
			this.labelSessionName.Name = "labelSessionName";
			this.labelSessionName.Size = new System.Drawing.Size(35, 13);
			this.labelSessionName.TabIndex = 0;
			this.labelSessionName.Text = "Name";
			// 
			// textBoxSessionName
			// 
			this.textBoxSessionName.Location = new System.Drawing.Point(15, 32);
			this.textBoxSessionName.Name = "textBoxSessionName";
			this.textBoxSessionName.Size = new System.Drawing.Size(100, 20);
			this.textBoxSessionName.TabIndex = 1;
			this.textBoxSessionName.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxSessionName_Validating);
			// 
			// labelSessionPassword
			// 
			this.labelSessionPassword.AutoSize = true;
			this.labelSessionPassword.Location = new System.Drawing.Point(156, 58);
			this.labelSessionPassword.Name = "labelSessionPassword";
			this.labelSessionPassword.Size = new System.Drawing.Size(53, 13);
			this.labelSessionPassword.TabIndex = 0;
			this.labelSessionPassword.Text = "Password";
			// 
			// labelSessionUsername
			// 
			this.labelSessionUsername.AutoSize = true;
			this.labelSessionUsername.Location = new System.Drawing.Point(12, 58);
			this.labelSessionUsername.Name = "labelSessionUsername";
			this.labelSessionUsername.Size = new System.Drawing.Size(55, 13);
			this.labelSessionUsername.TabIndex = 0;
			this.labelSessionUsername.Text = "Username";
			// 
			// labelSessionAddress
			// 
			this.labelSessionAddress.AutoSize = true;
			this.labelSessionAddress.Location = new System.Drawing.Point(156, 15);
			this.labelSessionAddress.Name = "labelSessionAddress";
			this.labelSessionAddress.Size = new System.Drawing.Size(78, 13);
			this.labelSessionAddress.TabIndex = 0;
			this.labelSessionAddress.Text = "Server address";
			// 
			// textBoxSessionUsername
			// 
			this.textBoxSessionUsername.Location = new System.Drawing.Point(15, 76);
			this.textBoxSessionUsername.Name = "textBoxSessionUsername";
			this.textBoxSessionUsername.Size = new System.Drawing.Size(100, 20);
			this.textBoxSessionUsername.TabIndex = 3;
			this.textBoxSessionUsername.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxSessionUsername_Validating);
			// 
			// textBoxSessionPassword
			// 
			this.textBoxSessionPassword.Location = new System.Drawing.Point(159, 76);
			this.textBoxSessionPassword.Name = "textBoxSessionPassword";
			this.textBoxSessionPassword.PasswordChar = '*';
			this.textBoxSessionPassword.Size = new System.Drawing.Size(82, 20);
			this.textBoxSessionPassword.TabIndex = 4;
			this.textBoxSessionPassword.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxSessionPassword_Validating);
			// 
			// textBoxSessionAddress
			// 
			this.textBoxSessionAddress.Location = new System.Drawing.Point(159, 32);
			this.textBoxSessionAddress.Name = "textBoxSessionAddress";
			this.textBoxSessionAddress.ReadOnly = true;
			this.textBoxSessionAddress.Size = new System.Drawing.Size(251, 20);
			this.textBoxSessionAddress.TabIndex = 2;
			this.textBoxSessionAddress.Text = "http://media-gallery.example/server";
			this.textBoxSessionAddress.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxSessionAddress_Validating);
			// 
			// groupBoxSessionSaved
			// 
			this.groupBoxSessionSaved.Controls.Add(this.buttonSessionDelete);
			this.groupBoxSessionSaved.Controls.Add(this.listBoxSession);
			this.groupBoxSessionSaved.Location = new System.Drawing.Point(14, 120);
			this.groupBoxSessionSaved.Name = "groupBoxSessionSaved";
			this.groupBoxSessionSaved.Size = new System.Drawing.Size(444, 135);
			this.groupBoxSessionSaved.TabIndex = 0;
			this.groupBoxSessionSaved.TabStop = false;
			this.groupBoxSessionSaved.Text = "Saved server connections";
			// 
			// buttonSessionDelete
			// 
			this.buttonSessionDelete.Location = new System.Drawing.Point(366, 102);
			this.buttonSessionDelete.Name = "buttonSessionDelete";
			this.buttonSessionDelete.Size = new System.Drawing.Size(63, 20);
			this.buttonSessionDelete.TabIndex = 7;
			this.buttonSessionDelete.Text = "Delete";
			this.buttonSessionDelete.UseVisualStyleBackColor = true;
			this.buttonSessionDelete.Click += new System.EventHandler(this.buttonSessionDelete_Click);
			// 
			// listBoxSession
			// 
			this.listBoxSession.FormattingEnabled = true;
			this.listBoxSession.Location = new System.Drawing.Point(15, 27);
			this.listBoxSession.Name = "listBoxSession";
			this.listBoxSession.Size = new System.Drawing.Size(324, 95);
			this.listBoxSession.TabIndex = 6;
			this.listBoxSession.DoubleClick += new System.EventHandler(this.listBoxSession_DoubleClick);
			// 
			// tabPageDisplay
			// 
			this.tabPageDisplay.Controls.Add(this.gbStyle);
			this.tabPageDisplay.Controls.Add(this.groupBox1);
			this.tabPageDisplay.Controls.Add(this.groupBoxDisplayBG);
			this.tabPageDisplay.Location = new System.Drawing.Point(4, 22);
			this.tabPageDisplay.Name = "tabPageDisplay";
			this.tabPageDisplay.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDisplay.Size = new System.Drawing.Size(478, 272);
			this.tabPageDisplay.TabIndex = 0;
			this.tabPageDisplay.Text = "Display";
			this.tabPageDisplay.UseVisualStyleBackColor = true;
			// 
			// gbStyle
			// 
			this.gbStyle.Controls.Add(this.cbGlitchVideos);
			this.gbStyle.Controls.Add(this.cbStyles);
			this.gbStyle.Controls.Add(this.comboBoxDesigns);
			this.gbStyle.Controls.Add(this.labelDisplayFG);
			this.gbStyle.Controls.Add(this.label6);
			this.gbStyle.Location = new System.Drawing.Point(14, 110);
			this.gbStyle.Name = "gbStyle";
			this.gbStyle.Size = new System.Drawing.Size(444, 94);
			this.gbStyle.TabIndex = 1;
			this.gbStyle.TabStop = false;
			this.gbStyle.Text = "Imagination Style";
			// 
			// cbGlitchVideos
			// 
			this.cbGlitchVideos.AutoSize = true;
			this.cbGlitchVideos.Checked = true;
			this.cbGlitchVideos.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbGlitchVideos.Enabled = false;
			this.cbGlitchVideos.Location = new System.Drawing.Point(9, 70);
			this.cbGlitchVideos.Name = "cbGlitchVideos";
			this.cbGlitchVideos.Size = new System.Drawing.Size(88, 17);
			this.cbGlitchVideos.TabIndex = 7;
			this.cbGlitchVideos.Text = "Glitch Videos";
			this.cbGlitchVideos.UseVisualStyleBackColor = true;
			// 
			// cbStyles
			// 
			this.cbStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStyles.FormattingEnabled = true;
			this.cbStyles.Location = new System.Drawing.Point(141, 19);
			this.cbStyles.Name = "cbStyles";
			this.cbStyles.Size = new System.Drawing.Size(148, 21);
			this.cbStyles.TabIndex = 6;
			this.cbStyles.SelectedIndexChanged += new System.EventHandler(this.cbStyles_SelectedIndexChanged);
			// 
			// comboBoxDesigns
			// 
			this.comboBoxDesigns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDesigns.FormattingEnabled = true;
			this.comboBoxDesigns.Location = new System.Drawing.Point(141, 44);
			this.comboBoxDesigns.Name = "comboBoxDesigns";
			this.comboBoxDesigns.Size = new System.Drawing.Size(148, 21);
			this.comboBoxDesigns.TabIndex = 5;
			// 
			// labelDisplayFG
			// 
			this.labelDisplayFG.AutoSize = true;
			this.labelDisplayFG.Location = new System.Drawing.Point(6, 47);
			this.labelDisplayFG.Name = "labelDisplayFG";
			this.labelDisplayFG.Size = new System.Drawing.Size(77, 13);
			this.labelDisplayFG.TabIndex = 0;
			this.labelDisplayFG.Text = "Select scheme";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 22);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(86, 13);
			this.label6.TabIndex = 0;
			this.label6.Text = "Select flash style";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.numericUpDownMediaShowed);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(14, 210);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(444, 51);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Number of media displayed";
			// 
			// numericUpDownMediaShowed
			// 
			this.numericUpDownMediaShowed.Location = new System.Drawing.Point(17, 21);
			this.numericUpDownMediaShowed.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.numericUpDownMediaShowed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownMediaShowed.Name = "numericUpDownMediaShowed";
			this.numericUpDownMediaShowed.Size = new System.Drawing.Size(39, 20);
			this.numericUpDownMediaShowed.TabIndex = 6;
			this.numericUpDownMediaShowed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(99, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(270, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Sets how many images and videos will be on the screen";
			// 
			// groupBoxDisplayBG
			// 
			this.groupBoxDisplayBG.Controls.Add(this.radioButtonDisplayBGColor);
			this.groupBoxDisplayBG.Controls.Add(this.radioButtonDisplayBGImage);
			this.groupBoxDisplayBG.Controls.Add(this.panelDiasplaySeeColor);
			this.groupBoxDisplayBG.Controls.Add(this.trackBarDisplayBGColor);
			this.groupBoxDisplayBG.Controls.Add(this.comboBoxDisplayBGImage);
			this.groupBoxDisplayBG.Location = new System.Drawing.Point(14, 6);
			this.groupBoxDisplayBG.Name = "groupBoxDisplayBG";
			this.groupBoxDisplayBG.Size = new System.Drawing.Size(444, 98);
			this.groupBoxDisplayBG.TabIndex = 0;
			this.groupBoxDisplayBG.TabStop = false;
			this.groupBoxDisplayBG.Text = "Background color scheme";
			// 
			// radioButtonDisplayBGColor
			// 
			this.radioButtonDisplayBGColor.AutoSize = true;
			this.radioButtonDisplayBGColor.Location = new System.Drawing.Point(17, 56);
			this.radioButtonDisplayBGColor.Name = "radioButtonDisplayBGColor";
			this.radioButtonDisplayBGColor.Size = new System.Drawing.Size(74, 17);
			this.radioButtonDisplayBGColor.TabIndex = 3;
			this.radioButtonDisplayBGColor.TabStop = true;
			this.radioButtonDisplayBGColor.Text = "Solid color";
			this.radioButtonDisplayBGColor.UseVisualStyleBackColor = true;
			this.radioButtonDisplayBGColor.CheckedChanged += new System.EventHandler(this.radioButtonDisplayBGColor_CheckedChanged);
			// 
			// radioButtonDisplayBGImage
			// 
			this.radioButtonDisplayBGImage.AutoSize = true;
			this.radioButtonDisplayBGImage.Location = new System.Drawing.Point(17, 29);
			this.radioButtonDisplayBGImage.Name = "radioButtonDisplayBGImage";
			this.radioButtonDisplayBGImage.Size = new System.Drawing.Size(73, 17);
			this.radioButtonDisplayBGImage.TabIndex = 1;
			this.radioButtonDisplayBGImage.TabStop = true;
			this.radioButtonDisplayBGImage.Text = "Wallpaper";
			this.radioButtonDisplayBGImage.UseVisualStyleBackColor = true;
			this.radioButtonDisplayBGImage.CheckedChanged += new System.EventHandler(this.radioButtonDisplayBGImage_CheckedChanged);
			// 
			// panelDiasplaySeeColor
			// 
			this.panelDiasplaySeeColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.panelDiasplaySeeColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelDiasplaySeeColor.Location = new System.Drawing.Point(269, 56);
			this.panelDiasplaySeeColor.Name = "panelDiasplaySeeColor";
			this.panelDiasplaySeeColor.Size = new System.Drawing.Size(20, 21);
			this.panelDiasplaySeeColor.TabIndex = 0;
			// 
			// trackBarDisplayBGColor
			// 
			this.trackBarDisplayBGColor.Location = new System.Drawing.Point(141, 52);
			this.trackBarDisplayBGColor.Maximum = 31;
			this.trackBarDisplayBGColor.Name = "trackBarDisplayBGColor";
			this.trackBarDisplayBGColor.Size = new System.Drawing.Size(122, 45);
			this.trackBarDisplayBGColor.TabIndex = 4;
			this.trackBarDisplayBGColor.Scroll += new System.EventHandler(this.trackBarDisplayBGColor_Scroll);
			// 
			// comboBoxDisplayBGImage
			// 
			this.comboBoxDisplayBGImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDisplayBGImage.FormattingEnabled = true;
			this.comboBoxDisplayBGImage.Location = new System.Drawing.Point(141, 29);
			this.comboBoxDisplayBGImage.Name = "comboBoxDisplayBGImage";
			this.comboBoxDisplayBGImage.Size = new System.Drawing.Size(148, 21);
			this.comboBoxDisplayBGImage.TabIndex = 2;
			// 
			// tabPageLog
			// 
			this.tabPageLog.Controls.Add(this.groupBoxLog2);
			this.tabPageLog.Controls.Add(this.groupBoxLog1);
			this.tabPageLog.Location = new System.Drawing.Point(4, 22);
			this.tabPageLog.Name = "tabPageLog";
			this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLog.Size = new System.Drawing.Size(478, 272);
			this.tabPageLog.TabIndex = 0;
			this.tabPageLog.Text = "Logging";
			this.tabPageLog.UseVisualStyleBackColor = true;
			// 
			// groupBoxLog2
			// 
			this.groupBoxLog2.Controls.Add(this.labelLogSize);
			this.groupBoxLog2.Controls.Add(this.comboBoxLogSize);
			this.groupBoxLog2.Location = new System.Drawing.Point(14, 149);
			this.groupBoxLog2.Name = "groupBoxLog2";
			this.groupBoxLog2.Size = new System.Drawing.Size(444, 108);
			this.groupBoxLog2.TabIndex = 0;
			this.groupBoxLog2.TabStop = false;
			this.groupBoxLog2.Text = "Logging Filesize";
			// 
			// labelLogSize
			// 
			this.labelLogSize.Location = new System.Drawing.Point(16, 65);
			this.labelLogSize.Name = "labelLogSize";
			this.labelLogSize.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelLogSize.Size = new System.Drawing.Size(403, 40);
			this.labelLogSize.TabIndex = 0;
			this.labelLogSize.Text = "Sets the maximum filesize that a logging file can take on your harddrive";
			this.labelLogSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboBoxLogSize
			// 
			this.comboBoxLogSize.FormattingEnabled = true;
			this.comboBoxLogSize.Location = new System.Drawing.Point(16, 28);
			this.comboBoxLogSize.Name = "comboBoxLogSize";
			this.comboBoxLogSize.Size = new System.Drawing.Size(87, 21);
			this.comboBoxLogSize.TabIndex = 4;
			// 
			// groupBoxLog1
			// 
			this.groupBoxLog1.Controls.Add(this.labelLogOpts);
			this.groupBoxLog1.Controls.Add(this.checkBoxLogInfo);
			this.groupBoxLog1.Controls.Add(this.checkBoxLogWarn);
			this.groupBoxLog1.Controls.Add(this.checkBoxLogError);
			this.groupBoxLog1.Location = new System.Drawing.Point(14, 6);
			this.groupBoxLog1.Name = "groupBoxLog1";
			this.groupBoxLog1.Size = new System.Drawing.Size(444, 125);
			this.groupBoxLog1.TabIndex = 0;
			this.groupBoxLog1.TabStop = false;
			this.groupBoxLog1.Text = "Logging options";
			// 
			// labelLogOpts
			// 
			this.labelLogOpts.AutoSize = true;
			this.labelLogOpts.Location = new System.Drawing.Point(13, 97);
			this.labelLogOpts.Name = "labelLogOpts";
			this.labelLogOpts.Size = new System.Drawing.Size(241, 13);
			this.labelLogOpts.TabIndex = 0;
			this.labelLogOpts.Text = "Choose, what type of messages should be logged";
			// 
			// checkBoxLogInfo
			// 
			this.checkBoxLogInfo.AutoSize = true;
			this.checkBoxLogInfo.Location = new System.Drawing.Point(16, 69);
			this.checkBoxLogInfo.Name = "checkBoxLogInfo";
			this.checkBoxLogInfo.Size = new System.Drawing.Size(103, 17);
			this.checkBoxLogInfo.TabIndex = 3;
			this.checkBoxLogInfo.Text = "Log informations";
			this.checkBoxLogInfo.UseVisualStyleBackColor = true;
			// 
			// checkBoxLogWarn
			// 
			this.checkBoxLogWarn.AutoSize = true;
			this.checkBoxLogWarn.Location = new System.Drawing.Point(16, 46);
			this.checkBoxLogWarn.Name = "checkBoxLogWarn";
			this.checkBoxLogWarn.Size = new System.Drawing.Size(89, 17);
			this.checkBoxLogWarn.TabIndex = 2;
			this.checkBoxLogWarn.Text = "Log warnings";
			this.checkBoxLogWarn.UseVisualStyleBackColor = true;
			// 
			// checkBoxLogError
			// 
			this.checkBoxLogError.AutoSize = true;
			this.checkBoxLogError.Location = new System.Drawing.Point(16, 23);
			this.checkBoxLogError.Name = "checkBoxLogError";
			this.checkBoxLogError.Size = new System.Drawing.Size(73, 17);
			this.checkBoxLogError.TabIndex = 1;
			this.checkBoxLogError.Text = "Log errors";
			this.checkBoxLogError.UseVisualStyleBackColor = true;
			// 
			// tabControlSettings
			// 
			this.tabControlSettings.Controls.Add(this.tabPageLog);
			this.tabControlSettings.Controls.Add(this.tabPageDisplay);
			this.tabControlSettings.Controls.Add(this.tabPage5);
			this.tabControlSettings.Controls.Add(this.tabPage1);
			this.tabControlSettings.Location = new System.Drawing.Point(3, 3);
			this.tabControlSettings.Name = "tabControlSettings";
			this.tabControlSettings.SelectedIndex = 0;
			this.tabControlSettings.Size = new System.Drawing.Size(486, 298);
			this.tabControlSettings.TabIndex = 10;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(478, 272);
			this.tabPage1.TabIndex = 1;
			this.tabPage1.Text = "Autostart";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.checkBoxAutoFlash);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.checkBoxAutoInTray);
			this.groupBox3.Controls.Add(this.comboBoxAutostart);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Location = new System.Drawing.Point(14, 111);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(444, 135);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Autostart details ";
			// 
			// checkBoxAutoFlash
			// 
			this.checkBoxAutoFlash.AutoSize = true;
			this.checkBoxAutoFlash.Location = new System.Drawing.Point(14, 84);
			this.checkBoxAutoFlash.Name = "checkBoxAutoFlash";
			this.checkBoxAutoFlash.Size = new System.Drawing.Size(96, 17);
			this.checkBoxAutoFlash.TabIndex = 5;
			this.checkBoxAutoFlash.Text = "Autostart Flash";
			this.checkBoxAutoFlash.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(11, 28);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(93, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "Select connection";
			// 
			// checkBoxAutoInTray
			// 
			this.checkBoxAutoInTray.AutoSize = true;
			this.checkBoxAutoInTray.Location = new System.Drawing.Point(14, 61);
			this.checkBoxAutoInTray.Name = "checkBoxAutoInTray";
			this.checkBoxAutoInTray.Size = new System.Drawing.Size(172, 17);
			this.checkBoxAutoInTray.TabIndex = 1;
			this.checkBoxAutoInTray.Text = "Start in tray (hide main window)";
			this.checkBoxAutoInTray.UseVisualStyleBackColor = true;
			// 
			// comboBoxAutostart
			// 
			this.comboBoxAutostart.FormattingEnabled = true;
			this.comboBoxAutostart.Location = new System.Drawing.Point(128, 25);
			this.comboBoxAutostart.Name = "comboBoxAutostart";
			this.comboBoxAutostart.Size = new System.Drawing.Size(121, 21);
			this.comboBoxAutostart.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(255, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(183, 53);
			this.label2.TabIndex = 2;
			this.label2.Text = "Application can start automatically with preselected connection";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.checkBoxAutoEnable);
			this.groupBox2.Location = new System.Drawing.Point(14, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(444, 88);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "General options ";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(11, 59);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(289, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Adds new entry to system registry to start NSA with windows";
			// 
			// checkBoxAutoEnable
			// 
			this.checkBoxAutoEnable.AutoSize = true;
			this.checkBoxAutoEnable.Location = new System.Drawing.Point(14, 29);
			this.checkBoxAutoEnable.Name = "checkBoxAutoEnable";
			this.checkBoxAutoEnable.Size = new System.Drawing.Size(103, 17);
			this.checkBoxAutoEnable.TabIndex = 0;
			this.checkBoxAutoEnable.Text = "Enable autostart";
			this.checkBoxAutoEnable.UseVisualStyleBackColor = true;
			this.checkBoxAutoEnable.CheckedChanged += new System.EventHandler(this.checkBoxAutoEnable_CheckedChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 33);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(86, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Select flash style";
			// 
			// bRegister
			// 
			this.bRegister.Location = new System.Drawing.Point(296, 76);
			this.bRegister.Name = "bRegister";
			this.bRegister.Size = new System.Drawing.Size(64, 20);
			this.bRegister.TabIndex = 6;
			this.bRegister.Text = "Register";
			this.bRegister.UseVisualStyleBackColor = true;
			this.bRegister.Click += new System.EventHandler(this.bRegister_Click);
			// 
			// Form_Settings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(486, 333);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonStorno);
			this.Controls.Add(this.tabControlSettings);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(502, 369);
			this.MinimumSize = new System.Drawing.Size(502, 369);
			this.Name = "Form_Settings";
			this.Text = "Program settings";
			((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			this.tabPage5.ResumeLayout(false);
			this.groupBoxSessionAdd.ResumeLayout(false);
			this.groupBoxSessionAdd.PerformLayout();
			this.groupBoxSessionSaved.ResumeLayout(false);
			this.tabPageDisplay.ResumeLayout(false);
			this.gbStyle.ResumeLayout(false);
			this.gbStyle.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMediaShowed)).EndInit();
			this.groupBoxDisplayBG.ResumeLayout(false);
			this.groupBoxDisplayBG.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarDisplayBGColor)).EndInit();
			this.tabPageLog.ResumeLayout(false);
			this.groupBoxLog2.ResumeLayout(false);
			this.groupBoxLog1.ResumeLayout(false);
			this.groupBoxLog1.PerformLayout();
			this.tabControlSettings.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
