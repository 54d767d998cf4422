/*
 * Picks the targets and the operation from the command line, starts the operation once the form is
 * shown, and reflects its events. With no arguments the list comes from shared memory, /recylebin
 * shreds the recycle bin, and anything else is a list of paths to shred. The progress handlers can
 * stop the run, retry an item or relaunch the program elevated. Cancel and closing the form both
 * cancel the token.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;

namespace CompleteEraser
{
    public partial class MainForm : Form
    {
        CancellationTokenSource tokenSource;
        Task task;

        SharedInfo info;
        IEnumerable<string> files;
        IOperation op;

        public MainForm()
        {
            InitializeComponent();
        }

        public MainForm(string[] args) : this()
        {
            if (args.Length==0)
            {
                // If the memory map does not exist, opening it throws FileNotFoundException, which
                // is an IOException, so op stays null and MainForm_Shown closes the form.
                try{
                    info = new SharedInfo();

                    this.files = info;
                    op = new ShrredFiles();
                }catch(IOException)
                {
                    MessageBox.Show("ファイルかフォルダーを指定してください");
                    return;
                }
            }else if( args[0] =="/recylebin" )
            {
                op = new BreakRecyleBin();
                this.files = new RecyleBinCollection();
            }else
            {
                op = new ShrredFiles();
                this.files = args;
            }

            // Count() reads the whole source here, and ExecuteAsync reads it again, so the count
            // can differ from what is processed.
            progressBar1.Maximum = files.Count();
            op.Progressing += op_Progressing;
            op.Progressed += op_Progressed;
            op.Complete += op_Complete;
        }


        void op_Complete(object sender, EventArgs e)
        {
            this.Close();
        }


        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (op == null)
            {
                this.Close();
                return;
            }

            tokenSource = new CancellationTokenSource();

            op.ExecuteAsync(files, tokenSource.Token);
        }

        void op_Progressing(Object sender, ProgressingEventArgs e) {
            // ファイルがなくなったイベント
            if (e.fileName == null)
            {
                this.label2.Text = Properties.Resources.FINAL_PROCESS;
            }else
            {
                this.label2.Text = string.Format(Properties.Resources.FILE_PROCESS,  System.IO.Path.GetFileName(e.fileName));
            }
        }

        void op_Progressed(Object sender, ProgressedEventArgs e)
        {
            // 破壊を成功
            if (e.ex == null)
            {
                // The guard is needed because the list is read twice and Value may not exceed
                // Maximum.
                if (progressBar1.Value < progressBar1.Maximum) {
                    progressBar1.Value++;
                }

            }else
            {
            // 破壊に失敗
                if (e.ex is IOException)
                {
                     // Abort stops the run, Retry repeats the same file, and Ignore sets neither
                     // flag, so the next file follows. ShrredFiles reads these flags after this
                     // handler returns.
                     var res = MessageBox.Show(e.ex.Message, "", MessageBoxButtons.AbortRetryIgnore);
                     switch (res)
                    {
                     case DialogResult.Abort:
                         e.breaked = true;
                         break;
                     case DialogResult.Retry:
                         e.retry = true;
                         break;
                     }
                }else if (e.ex is UnauthorizedAccessException)
                {
                    if (MessageBox.Show(string.Format(Properties.Resources.CONFIRMRUNAS, e.fileName), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        System.Diagnostics.ProcessStartInfo pi = new ProcessStartInfo(Application.ExecutablePath);
                        pi.Verb = "runas";
                        pi.UseShellExecute = true;
                        // When the list came from shared memory, no arguments are passed, so the
                        // new process reads the map again.
                        if (this.info == null)
                        {
                            // A trailing backslash is doubled so it does not escape the closing
                            // quote: C:\dir\ is passed as "C:\dir\\", which the command-line
                            // parser reads back as C:\dir\.
                            pi.Arguments = String.Join(" ", files.Select(f => "\"" + (f.EndsWith("\\") ? f + "\\" : f) + "\""));
                        }
                        Process.Start(pi);
                        this.Hide();
                        System.Threading.Thread.Sleep(1000); // あんまり短いと、prosesss は見つからんぽ。エラー
                        // This process then ends its own run, and the elevated copy starts over
                        // from the whole list.
                        e.breaked = true;
                    }
                }else
                {
                    MessageBox.Show(e.ex.Message);
                    e.breaked = true;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Cancelling only keeps the next item from starting, and the item in progress
            // finishes.
            tokenSource.Cancel();

        }
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // tokenSource is null when the form closes before an operation was started.
            if (tokenSource != null)
                tokenSource.Cancel();
            if (this.info != null)
                this.info.Dispose();
        }

    }
}
