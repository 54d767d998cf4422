/*
 * Reads the target list that another process wrote into the named memory map, as UTF-16 text with
 * one path per line. Each enumeration opens a new view and reads from its start, so counting and
 * processing each reread the map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.Text;

namespace CompleteEraser
{
    class SharedInfo : IEnumerable<string>, IDisposable
    {

        private MemoryMappedFile mmf;

        public SharedInfo()
        {
            mmf = MemoryMappedFile.OpenExisting("CompleteEraser.MemMap");
        }

        public IEnumerator<string> GetEnumerator()
        {
            var mms  = mmf.CreateViewStream();
            System.IO.StreamReader sr = new System.IO.StreamReader(  mms, Encoding.Unicode) ;

            try {
                while( !sr.EndOfStream) {
                    var line = sr.ReadLine();
                    if (line != String.Empty)
                    {
                        // Lines that start with a NUL come from unwritten zero bytes in the view
                        // and are skipped.
                        if (line[0] != '\0')
                        {
                            yield return line;
                        }
                    }
                }
            }finally{
                sr.Close();
                mms.Close();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            mmf.Dispose();
        }

    }
}
