using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELVINEX
{
    /// <summary>
    /// The autostart window: shows the stages of an unattended start (1: waiting for the Bluetooth device,
    /// 2: connecting to the server) with the current one bold and blinking, the logon result and startup errors.
    /// </summary>
    public partial class Form_Autostart : Form
    {
        public delegate void CancelEventHandler();
        public event CancelEventHandler Cancel;

        private int stage;

        public Form_Autostart()
        {
            InitializeComponent();
        }

        public int Stage
        {
            get { return stage; }
        }

        public void BoldStage(int num)
        {
            stage = num;
            BlinkLabel[] stages = { labelStage1, labelStage2 };
            for (int i = 0; i < stages.Length; i++)
            {
                bool current = (i + 1 == num);
                stages[i].Font = new Font(stages[i].Font, current ? FontStyle.Bold : FontStyle.Regular);
                if (current) stages[i].Start();
                else stages[i].Stop();
            }
        }

        public void ReportConn(bool ok)
        {
            labelConn.Text = ok ? "Connected" : "Connection failed, retrying in 10 s";
            labelConn.ForeColor = ok ? Color.Green : Color.Red;
        }

        public void ShowError(string error)
        {
            labelError.Text = error;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Cancel();
            labelConn.Text = "Canceled";
            Hide();
        }
    }
}
