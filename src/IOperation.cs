/*
 * ExecuteAsync returns before the work is done, and progress and the end of the run arrive only
 * through the three events.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace CompleteEraser
{
    interface IOperation
    {
        event ProgressingEventHandler Progressing;
        event ProgressedEventHandler Progressed;
        event EventHandler Complete;

        void ExecuteAsync(IEnumerable<string> targets, CancellationToken cancelToken);

    }
}
