/*
 * Runs xUnit tests against the eraser, each in a fresh random folder under the temp path that the
 * constructor creates and Dispose removes with its contents. The helpers make files filled with
 * 0xff bytes, or a running copy of /bin/sleep whose file cannot be opened for writing. Run starts
 * an operation asynchronously and blocks until its Complete event fires. The form tests pass paths
 * on the command line or through the named memory map, and the operation tests check the per-file
 * events, cancellation and retries. Dispose clears the immutable flag before deleting the folder,
 * because an immutable file cannot be deleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CompleteEraser.Tests
{
    public class CompleteEraserTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Process sleeper;
        string locked;

        public CompleteEraserTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            if (sleeper != null)
            {
                // WaitForExit after Kill ensures the process has ended before the folder is
                // removed.
                sleeper.Kill();
                sleeper.WaitForExit();
            }
            if (locked != null)
                Process.Start("chattr", "-i " + locked).WaitForExit();
            Directory.Delete(dir, true);
        }

        string NewFile(string name, int length)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, Enumerable.Repeat((byte)0xff, length).ToArray());
            return path;
        }

        // A copy of a running program: opening it for writing fails with "Text file busy".
        string NewBusyFile()
        {
            string path = Path.Combine(dir, "busy");
            File.Copy("/bin/sleep", path);
            sleeper = Process.Start(path, "60");
            // The short pause gives the started process time to begin running the copy before the
            // test uses it.
            Thread.Sleep(200);
            return path;
        }

        static void Run(IOperation op, IEnumerable<string> files, CancellationToken token)
        {
            var done = new ManualResetEventSlim();
            // The handler is attached before ExecuteAsync, so a run that finishes at once still
            // sets the event; if it never fires, Wait returns false after 30000 ms and the assert
            // fails.
            op.Complete += (s, e) => done.Set();
            op.ExecuteAsync(files, token);
            Assert.True(done.Wait(30000));
        }

        [Fact]
        public void FormErasesCommandLineFilesAndCloses()
        {
            string text = NewFile("a.txt", 100), data = NewFile("b.bin", 10000), one = NewFile("_", 10);
            string link = Path.Combine(dir, "link");
            Process.Start("ln", data + " " + link).WaitForExit();
            // Every one-letter random name is taken, so '_' is deleted under its own name.
            var taken = "abcdefghijklmnopqrstuvwxyz0123456789".Select(c => NewFile(c.ToString(), 1)).ToList();

            // Application.Run returns only when the form closes, so the checks below see the
            // finished erase; the missing path must not keep the other three from being erased.
            Application.Run(new MainForm(new[] { text, data, one, Path.Combine(dir, "missing") }));

            // Renamed and deleted in their folder; the hard link shares the overwritten, cut content.
            Assert.Equal(taken.Concat(new[] { link }).OrderBy(f => f), Directory.GetFiles(dir).OrderBy(f => f));
            // new byte[1] is one zero byte, so the 10000 0xff bytes seen through the link end as a
            // single zero.
            Assert.Equal(new byte[1], File.ReadAllBytes(link));
        }

        [Fact]
        public void FormErasesPathsFromSharedMap()
        {
            string a = NewFile("a.txt", 100), b = NewFile("b.bin", 100);
            // A blank line, and a zeroed end after the last path.
            byte[] text = Encoding.Unicode.GetBytes(a + "\r\n\r\n" + b + "\r\n");
            // The 64 spare bytes stay zero, so the form meets a blank line and a zeroed tail and
            // must still erase both files.
            using (var mmf = MemoryMappedFile.CreateNew("CompleteEraser.MemMap", text.Length + 64))
            {
                using (var view = mmf.CreateViewStream())
                {
                    view.Write(text, 0, text.Length);
                }
                Application.Run(new MainForm(new string[0]));
            }
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void SharedInfoWithoutMapThrowsIOException()
        {
            // ThrowsAny accepts any IOException subtype raised when no map of that name exists.
            Assert.ThrowsAny<IOException>(() => new SharedInfo());
        }

        [Fact]
        public void RecycleBinErasesItemsSkipsBusyAndLockedOnesAndSignalsEnd()
        {
            // An immutable file: even root may not write, rename or delete it.
            var files = new[] { NewFile("a", 10), NewBusyFile(), locked = NewFile("locked", 10), NewFile("b", 10) };
            Process.Start("chattr", "+i " + locked).WaitForExit();
            var op = new BreakRecyleBin();
            var names = new List<string>();
            var errors = new List<Exception>();
            op.Progressing += (s, e) => names.Add(e.fileName);
            op.Progressed += (s, e) => errors.Add(e.ex);

            Run(op, files, CancellationToken.None);

            // Progressing fires once per file in order, then once more with a null name.
            Assert.Equal(files.Concat(new string[] { null }), names);
            // Four nulls: no Progressed call reports an exception, not even for the busy and
            // locked files that remain.
            Assert.Equal(new Exception[4], errors);
            Assert.Equal(new[] { files[1], files[2] }, Directory.GetFiles(dir).OrderBy(f => f));
        }

        [Fact]
        public void CancelledRunErasesNothingAndCompletes()
        {
            string a = NewFile("a", 10);
            var source = new CancellationTokenSource();
            // The token is already cancelled, so each operation must complete without a Progressed
            // call and leave the file in place.
            source.Cancel();
            foreach (IOperation op in new IOperation[] { new ShrredFiles(), new BreakRecyleBin() })
            {
                int progressed = 0;
                op.Progressing += (s, e) => { };
                op.Progressed += (s, e) => progressed++;

                Run(op, new[] { a }, source.Token);

                Assert.True(File.Exists(a));
                Assert.Equal(0, progressed);
            }
        }

        [Fact]
        public void FileInUseIsReportedRetriedAndStopsTheRun()
        {
            string busy = NewBusyFile(), next = NewFile("next", 10);
            var op = new ShrredFiles();
            var errors = new List<Exception>();
            op.Progressing += (s, e) => { };
            op.Progressed += (s, e) =>
            {
                errors.Add(e.ex);
                // The first error asks for a retry and the second sets breaked, so the busy file
                // is tried twice and the run stops before next.
                e.retry = errors.Count == 1;
                e.breaked = errors.Count == 2;
            };

            Run(op, new[] { busy, next }, CancellationToken.None);

            Assert.Equal(2, errors.Count);
            Assert.All(errors, ex => Assert.IsAssignableFrom<IOException>(ex));
            Assert.True(File.Exists(next));
        }
    }
}
