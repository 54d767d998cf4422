/*
 * Lazily lists the current user's recycle-bin contents on every drive by looking under both bin
 * folder names for a subfolder named by the user's SID. Each enumeration scans the drives afresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;

namespace CompleteEraser
{
    class RecyleBinCollection : IEnumerable<string>
    {

        public IEnumerator<string> GetEnumerator()
        {
            string[] rootDirectory = { "$RECYCLE.BIN", "RECYCLER" };

            string userSid = WindowsIdentity.GetCurrent().User.ToString();

           foreach (var di in DriveInfo.GetDrives())
           {
               foreach (var x in rootDirectory)
               {
                string target_dir = Path.Combine(Path.Combine(di.Name, x), userSid);

                if (Directory.Exists(target_dir))
                {
                    // Files in nested folders are yielded one by one and their top-level folders
                    // follow, so a folder comes after its files.
                    foreach (var item in Directory.GetFiles(target_dir, "*.*", SearchOption.AllDirectories))
                    {
                        // This is a case-sensitive test anywhere in the path, so any file whose
                        // path contains desktop.ini is left out.
                        if (item.IndexOf("desktop.ini")!= -1)
                        {
                            continue;
                        }

                        yield return item;
                    }

                    foreach (var item in Directory.GetDirectories(target_dir, "*.*"))
                    {
                        yield return item;
                    }
                }
               }
           }

        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
