/*
 * Hands the command-line arguments to MainForm and runs it on an STA thread, as Windows Forms
 * needs.
 */
using System;
using System.Windows.Forms;

namespace CompleteEraser
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
                Application.Run(new MainForm(args));
        }
    }
}
