/*
 * Fills the window's text box with the whole log file's contents once, when the window is built,
 * or with a notice when the file cannot be read.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WELVINEX
{
    public partial class Form_Logging : Form
    {
        public Form_Logging()
        {
            InitializeComponent();
            // Logging keeps logger.log open for writing, so it is read with sharing allowed.
            try
            {
                using (StreamReader sr = new StreamReader(new FileStream(Logging.Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    // Read once at construction, so later log lines appear only in a newly opened
                    // window.
                    textBoxLog.Text = sr.ReadToEnd();
                }
            }
            catch (IOException)
            {
                // A missing log file also lands here, since FileNotFoundException derives from
                // IOException.
                textBoxLog.Text = "Log file could not be read";
            }
        }
    }
}
