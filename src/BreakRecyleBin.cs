/*
 * Shreds each recycle-bin item in turn on a thread-pool task and reports progress through the
 * events, then empties the bin through the shell. Items that fail with an I/O or access error are
 * skipped but still reported as progressed. Cancellation raises Complete at once and leaves the
 * bin unemptied.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace CompleteEraser
{
    class BreakRecyleBin : IOperation
    {
         const uint SHERB_NOCONFIRMATION = 0x00000001;
         const uint SHERB_NOPROGRESSUI = 0x00000002;
         const uint SHERB_NOSOUND = 0x00000004;

         [DllImport("shell32.dll")]
         static extern int SHEmptyRecycleBin(IntPtr hWnd, string pszRootPath, uint dwFlags);


        public event ProgressingEventHandler Progressing ;
        public event ProgressedEventHandler Progressed ;

        public event EventHandler Complete;

        public async void ExecuteAsync(IEnumerable<string> files, CancellationToken cancelToken)
        { 
            foreach (var file in files)
           {
                 // The event is raised without a null check, so a handler must be attached to each
                 // event before ExecuteAsync runs.
                 Progressing(this, new ProgressingEventArgs(file));

                 try
                 {
                     // The token is checked only before the task starts, so a BreakFileOrFolder
                     // call that is already running finishes, and the cancel takes effect on the
                     // next item.
                     await Task.Factory.StartNew( () =>
                     {
                         FileBreaker.BreakFileOrFolder(file);
                     },cancelToken );
                 }catch (OperationCanceledException)
                 {
                     // 中断の場合、ProgressBar表示を行わないので終了
                     Complete(this, null);
                     return;
                 }catch(System.IO.IOException)
                 {
                    // 削除できない場合、スキップ 
                 }catch(UnauthorizedAccessException)
                 {
                    // Items the user has no rights to are skipped too.
                 }

                 Progressed(this, new ProgressedEventArgs(file, null));
            }
             // A null file name tells the listener that the per-item loop is over and the final
             // step has begun.
             Progressing(this, new ProgressingEventArgs(null));

            // ごみばこにあるファイルを破砕し終わった時だけ
            // ごみばこを空にする。ゴミバコそのものが削除された場合は、仕方がない
            SHEmptyRecycleBin(IntPtr.Zero, "", SHERB_NOCONFIRMATION | SHERB_NOPROGRESSUI);

            Complete(this, null);
        }

    }
}
