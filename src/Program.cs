/*
 * Entry point that runs MainForm's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace EAS.App
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
