/*
 * Names the item about to be processed, and a null name means all items are done.
 */
using System;

namespace CompleteEraser
{
    internal delegate void ProgressingEventHandler(Object sender, ProgressingEventArgs e);
    internal class ProgressingEventArgs : EventArgs {
        public string fileName;

        public ProgressingEventArgs(string filename) {
            fileName = filename;
        }
    }

}
