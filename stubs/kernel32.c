/* Stand-in for kernel32.dll under Mono: only CreateFile, which Trinet.Core.IO.Ntfs calls to read
   a file's alternate data streams. Linux file systems keep no alternate data streams, so no file
   is opened: it returns INVALID_HANDLE_VALUE and Trinet lists no stream. */
void *CreateFile(const void *name, unsigned access, unsigned share, void *security,
                 unsigned mode, unsigned flags, void *template)
{
    return (void *)-1;
}
