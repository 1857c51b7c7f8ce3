/*
 * Starts the WinForms message loop with frm_twoser as the main window.
 */
using System;
using System.Windows.Forms;

namespace sqlctrol
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frm_twoser());
        }
    }
}
