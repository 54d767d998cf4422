/* Stand-in for shell32.dll under Mono: only SHEmptyRecycleBin, which BreakRecyleBin calls after
   the last item. There is no Windows shell and no recycle bin to empty, so it returns S_OK. */
int SHEmptyRecycleBin(void *hwnd, const char *root, unsigned flags)
{
    return 0;
}
