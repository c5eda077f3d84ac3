namespace WELVINEX
{
    partial class Form_Autostart
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelStage1 = new WELVINEX.BlinkLabel("1. Waiting for the Bluetooth device", 500);
            this.labelStage2 = new WELVINEX.BlinkLabel("2. Connecting to the server", 500);
            this.labelConn = new System.Windows.Forms.Label();
            this.labelError = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(20, 15);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Text = "NetworkStreetArt is starting";
            // 
            // labelStage1
            // 
            this.labelStage1.Location = new System.Drawing.Point(22, 50);
            this.labelStage1.Name = "labelStage1";
            // 
            // labelStage2
            // 
            this.labelStage2.Location = new System.Drawing.Point(22, 75);
            this.labelStage2.Name = "labelStage2";
            // 
            // labelConn
            // 
            this.labelConn.AutoSize = true;
            this.labelConn.Location = new System.Drawing.Point(22, 105);
            this.labelConn.Name = "labelConn";
            // 
            // labelError
            // 
            this.labelError.ForeColor = System.Drawing.Color.Red;
            this.labelError.Location = new System.Drawing.Point(22, 130);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(360, 60);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(307, 200);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Form_Autostart
            // 
            this.ClientSize = new System.Drawing.Size(400, 235);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelStage1);
            this.Controls.Add(this.labelStage2);
            this.Controls.Add(this.labelConn);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form_Autostart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NetworkStreetArt - Autostart";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private WELVINEX.BlinkLabel labelStage1;
        private WELVINEX.BlinkLabel labelStage2;
        private System.Windows.Forms.Label labelConn;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.Button buttonCancel;
    }
}
