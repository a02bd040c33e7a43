/*
 * Starts the Windows Forms application: enables visual styles, sets default text rendering, then
 * runs a frmMain window until it closes.
 */
using System;
using System.Windows.Forms;

namespace MySql2DoNet
{
  static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
