/*
 * Creates an ErrorLog, turns on visual styles, then runs MainForm's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace IntroTunes
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            new ErrorLog();
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
