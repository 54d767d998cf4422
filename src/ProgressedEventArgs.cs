/*
 * Carries the result of one item to the Progressed handlers, which can write back breaked to stop
 * the run or retry to repeat the item.
 */
using System;

namespace CompleteEraser
{
    internal delegate void ProgressedEventHandler(Object sender, ProgressedEventArgs e);
    internal class ProgressedEventArgs : EventArgs {

        public string fileName;
        public bool breaked;
        public bool retry;

        public Exception ex;

        public ProgressedEventArgs(string filename, Exception ex) {
            fileName = filename;
            this.ex=ex;
            this.breaked = false;
            this.retry = false;
        }
    }

}
