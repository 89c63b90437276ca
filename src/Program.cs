/*
 * Starts the application with visual styles and runs LT_8NS1Parent as the main window until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace LT_8NS1
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LT_8NS1Parent());
        }
    }
}
