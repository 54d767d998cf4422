// Stand-in for the Windows shell menu that hands CompleteEraser the chosen paths: it creates the
// memory map CompleteEraser.MemMap, writes its arguments into it in UTF-16, one a line, and runs
// CompleteEraser.exe with no arguments. Mono keeps a named map within one process, so
// CompleteEraser runs in this process, and the map is disposed when it returns.
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Text;

namespace MapLauncher
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            byte[] text = Encoding.Unicode.GetBytes(string.Join("\r\n", args) + "\r\n");

            // Two more bytes than the text, so the view ends in a zeroed, unwritten part.
            using (var mmf = MemoryMappedFile.CreateNew("CompleteEraser.MemMap", text.Length + 2))
            {
                using (var view = mmf.CreateViewStream())
                {
                    view.Write(text, 0, text.Length);
                }
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CompleteEraser.exe");
                return AppDomain.CurrentDomain.ExecuteAssembly(exe, new string[0]);
            }
        }
    }
}
