/*
 * Starts the Windows Forms app on an STA thread with visual styles enabled and runs MainForm until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace tTunes
{
    static class Program
    {
        /// <summary>
        /// 해당 애플리케이션의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
