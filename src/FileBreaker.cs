/*
 * Overwrites files with zero bytes, cuts them to one byte, renames them to random names and
 * deletes them. Folders are emptied from the inside out before they go. BreakFile overwrites the
 * alternate data streams and then the main stream, choosing a full or a head-and-tail overwrite
 * from the settings. A folder is renamed only when FileAccessPermissionHelper finds Modify rights
 * for the current user in its access rules. File system errors are not caught here and reach the
 * caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Text;
using Trinet.Core.IO.Ntfs;

namespace CompleteEraser
{
    class FileBreaker
    {
        private const long ShirnkLength = 1;

        public static void BreakFileOrFolder(string path)
        {
             // A folder is checked first, and a path that is neither a folder nor a file is
             // ignored without error.
             if (Directory.Exists(path))
             {
                 BreakFolder(path);
             }
             else if (File.Exists(path))
             {
                 BreakFile(path);
             }
             return;
        }         

        public static void BreakFile(string file)
        {
            FileAttributes attr = File.GetAttributes(file);
            // Read-only is cleared because the write open and the delete would otherwise be
            // refused, while attr keeps the original bits for the check below.
            if ((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                 File.SetAttributes(file, attr & ~FileAttributes.ReadOnly);
            }


             // Reparse points and sparse files are not overwritten, only renamed and deleted.
             if (( (attr & FileAttributes.ReparsePoint)!= FileAttributes.ReparsePoint) &&
                ((attr & FileAttributes.SparseFile)!= FileAttributes.SparseFile))
            {
                FillFileContent(file);
            }

            // The new name has the same length as the old one, so an 8-character name becomes 8
            // random letters or digits in the same folder.
            string tmpfile = GenerateRandoName(Path.GetDirectoryName(file), Path.GetFileName(file).Length);

            // If the random name is taken, the file is deleted under its old name.
            if (!File.Exists(tmpfile))
            {
                File.Move(file, tmpfile);
            }
            else
            {
                tmpfile = file;
            }
            File.Delete(tmpfile);
         }

        static void FillFileContent(string file)
        {
            // Alternate data streams always get the full overwrite, whatever the extension.
            foreach (AlternateDataStreamInfo stream in FileSystem.ListAlternateDataStreams(new FileInfo(file)))
            {
                using (var streamstream = stream.Open(FileMode.Open))
                {
                    BreakFileSlowSpeed(streamstream);
                }
            }

            string ext = Path.GetExtension(file);

            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Write, FileShare.None, 8, FileOptions.WriteThrough))
            {
                // SlowSpeedExt is searched as a substring, so with the default list .txt picks the
                // full overwrite, and so would a fragment such as .ht.
                if (Properties.Settings.Default.AlwaysSlowSpeed ||
                    Properties.Settings.Default.SlowSpeedExt.IndexOf(ext) != -1)
                {
                    BreakFileSlowSpeed(fs);
                }
                else
                {
                    BreakFileHiSpeed(fs);
                }
            }

        }

        static void BreakFileSlowSpeed(FileStream fs)
        {
            fs.Seek(0, SeekOrigin.Begin);

            byte[] writce = new byte[Properties.Settings.Default.FillLengthAtHiSpeed];

            long l = 0;
            // The last write can run past the old end. A 10000-byte file with a 4096-byte buffer
            // gets writes at 0, 4096 and 8192 and grows to 12288, which ends the loop because l
            // then equals the length. An empty file gets no writes.
            while (l < fs.Length)
            {
                fs.Write(writce, 0, writce.Length);
                l += writce.Length;
            }

            fs.Flush(true);
            fs.SetLength(ShirnkLength);

        }

        static void BreakFileHiSpeed(FileStream fs)
        {
            fs.Seek(0, SeekOrigin.Begin);

            byte[] write1 = new byte[Properties.Settings.Default.FillLengthAtHiSpeed];

            // Only the head and the tail are zeroed: a 10000-byte file with a 4096-byte buffer
            // gets bytes 0 to 4095 and 5904 to 9999, and the middle is left untouched. A shorter
            // file grows to the buffer size on this write, so the seek back from the end never
            // goes below zero.
            fs.Write(write1, 0, write1.Length);

            fs.Seek(- write1.Length, SeekOrigin.End);

            fs.Write(write1, 0, write1.Length);

            fs.Flush(true);
            fs.SetLength(ShirnkLength);

        }
        public static void BreakFolder(string folder)
        {

             DirectoryInfo dinfo = new DirectoryInfo(folder);
             // A folder that is a reparse point is not entered, so the link is not followed and
             // only the entry itself goes on to rename and delete.
             if ((dinfo.Attributes & FileAttributes.ReparsePoint) != FileAttributes.ReparsePoint)
             {
                 foreach (var file in Directory.EnumerateFiles(folder, "*.*", SearchOption.TopDirectoryOnly))
                 {
                     BreakFile(file);
                 }
                 foreach (var subfolder in Directory.EnumerateDirectories(folder, "*.*", SearchOption.TopDirectoryOnly))
                 {
                     BreakFolder(subfolder);
                 }
             }
            // A non-recursive delete needs an empty folder, which the loops above arrange for an
            // ordinary folder.
            Directory.Delete(RenameFolderName(folder));

        }

        public static string RenameFolderName(string dir)
        {
            string tmpname = GenerateRandoName(Path.GetDirectoryName(dir), Path.GetFileName(dir).Length);

            // If the random name is taken, the folder is deleted under its own name and the rights
            // check is skipped.
            if (Directory.Exists(tmpname) )
            {
                return dir;
            }

            var ace = FileAccessPermissionHelper.GetCurrentAccessRule(dir);
            // Every Modify bit must be among the combined allowed rights, or the rename is
            // refused.
            if (ace != null && (ace.FileSystemRights & FileSystemRights.Modify) == FileSystemRights.Modify)
            {
                Directory.Move(dir, tmpname);
            }
            else
            {
                throw new UnauthorizedAccessException();
            }
            return tmpname;
        }

        private static string GenerateRandoName(string dirpath, int length)
        {
            string source = "abcdefghijklmnopqrstuvwxyz0123456789";

            Random rand = new Random();
            StringBuilder result = new StringBuilder();

            for (int i = 0; i < length; i++)
            {
                result.Append(source[rand.Next(source.Length)]);
            }
            return dirpath + @"\" + result.ToString();
        }
    }

    public static class FileAccessPermissionHelper
    {
        public static bool IsGotPermission(string path)
        {
            var accessRule = GetCurrentAccessRule(path);

            return accessRule != null &&
              ((accessRule.FileSystemRights & FileSystemRights.Write) == FileSystemRights.Write);
            
        }

        /// <summary>
        /// Returns, as one rule, the rights that the rules, explicit or inherited, for the user and
        /// the user's groups allow; null when they allow none.
        /// </summary>
        public static FileSystemAccessRule GetCurrentAccessRule(string path)
        {
            var accesses = File.GetAccessControl(path)
                .GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier))
                .OfType<FileSystemAccessRule>();

            var wid = System.Security.Principal.WindowsIdentity.GetCurrent();

            // The rules are read with SecurityIdentifier references, so they are matched against
            // the user's own SID and each group SID.
            var sids = new System.Security.Principal.IdentityReference[] { wid.User }.Concat(wid.Groups);

            // The rules come in the order Windows checks them: a right counts as allowed unless a
            // rule before the one that allows it denies it.
            FileSystemRights allowed = 0, denied = 0;
            foreach (var rule in accesses.Where(
                (rule) => sids.Contains(rule.IdentityReference))) //通らない場合があるのは不十分な設定。設定の問題なので、考えないｗ
            {
                // For example, a Deny Write rule for a group followed by an Allow FullControl rule
                // for the user gives denied = Write and allowed = FullControl without the Write
                // bits, so a Modify check then fails.
                if (rule.AccessControlType == AccessControlType.Deny)
                    denied |= rule.FileSystemRights & ~allowed;
                else
                    allowed |= rule.FileSystemRights & ~denied;
            }
            return allowed == 0 ? null : new FileSystemAccessRule(wid.User, allowed, AccessControlType.Allow);
        }
    }
}
