/* Stand-in for the two user32 calls of uc2LaneViewer (CreateCaret, ShowCaret) under Mono, mapped
 * by BelriLin.dll.config. On Windows the host creates and shows the caret of the plate box; under
 * Mono the text box draws its own caret while it has the focus, so here both only report success
 * (TRUE), as the Windows host does for a window of this thread. */
int CreateCaret(void *hWnd, void *hBitmap, int nWidth, int nHeight)
{
    return hWnd != 0;
}

int ShowCaret(void *hWnd)
{
    return hWnd != 0;
}
