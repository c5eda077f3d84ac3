/*
 * Runs the main form's message loop and discards any exception that escapes it.
 */
using System;
using System.Windows.Forms;

namespace WELVINEX
{
    public class Program
    {
        static void Main()
        {
            try
            {
                Application.Run(new Form_Main());
            }
            catch (Exception)
            {
            }
        }
    }
}
