/*
 * Starts the Windows Forms application with visual styles and GDI-based text rendering, then runs
 * a LaunchApplet form as the main window until it closes.
 */
using LaunchAppletEXE;
using System;
using System.Windows.Forms;

using CommandInterfaceESP301;

namespace ESP301
{
    static class Program
    {
        internal const string m_kstrAppCaption = "ESP301";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Must come before any window is created, or Windows Forms throws
            // InvalidOperationException, so it stays ahead of the Run call.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LaunchApplet());
        }
    }
}
