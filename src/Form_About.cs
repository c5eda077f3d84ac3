/*
 * Shows a fixed dialog with the program name and the running product version; OK, Enter or Escape
 * closes it.
 */
using System;
using System.Windows.Forms;

namespace WELVINEX
{
    public partial class Form_About : Form
    {
        public Form_About()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + Application.ProductVersion;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
