/*
 * Shreds each target in turn on a thread-pool task and reports the outcome through Progressed,
 * whose handler decides whether to go on, retry or stop. Complete is raised at the end whether the
 * run finished, was stopped or was cancelled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace CompleteEraser
{
    class ShrredFiles : IOperation
    {

       public event ProgressingEventHandler Progressing;
       public event ProgressedEventHandler Progressed;

       public event EventHandler Complete;

       public async void ExecuteAsync(IEnumerable<string> files, CancellationToken cancelToken)
       {

           foreach (var file in files)
           {
               Progressing(this, new ProgressingEventArgs(file));

               ProgressedEventArgs e;

               do
               {
                   // New arguments are made for each attempt, so retry and breaked never carry
                   // over from the last attempt.
                   e = new ProgressedEventArgs(file, null);
                   try
                   {
                       await Task.Factory.StartNew(() =>
                       {
                           FileBreaker.BreakFileOrFolder(file);
                       }, cancelToken);
                   }
                   catch (OperationCanceledException)
                   {
                       // Cancellation leaves without Progressed, and breaked then ends the outer
                       // loop too.
                       e.breaked = true;
                       break;
                   }
                   catch (UnauthorizedAccessException ecc)
                   {
                       e.ex = ecc;
                   } catch (IOException ex)
                   {
                       e.ex = ex;
                    }

                   Progressed(this, e);
               } while (e.retry);

               if (e.breaked)
                   break;
           }
            Complete(this, null);
        }

    }

}
