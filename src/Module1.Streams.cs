// The module's stream buffers. A stream's buffer lies just before its ios part: a string buffer
// (the runtime's 56 bytes, then its own words at 56 and 60) 64 bytes before, a file buffer 84.
internal partial class Module1 {
    /// <summary>
    /// The locale's codecvt facet. It is made once, under the locale lock, and put on the facet
    /// list, which TidyFacets frees at unload; GetCodecvtFacet is the only one to put a facet there,
    /// so the list's first facet is the one made.
    /// </summary>
    internal static unsafe std.codecvt* GetCodecvtFacet(std.locale* _Loc) {
        LockitEnter(0);
        try {
            if (_Fac_head == null) {
                std.locale.facet* facet = null;
                CodecvtGetCategory(&facet, _Loc);
                InterlockedIncrement((int*)((nint)facet + 4));
                std._Fac_node* node = (std._Fac_node*)@new((uint)sizeof(std._Fac_node));
                *(std._Fac_node**)node = _Fac_head;
                *(std.locale.facet**)((nint)node + 4) = facet;
                _Fac_head = node;
            }
            return *(std.codecvt**)((nint)_Fac_head + 4);
        } finally {
            LockitLeave(0);
        }
    }

    /// <summary>
    /// Given the string stream's ios part: its string buffer is tidied and destroyed.
    /// </summary>
    internal static unsafe void DestroyStringStreamBuffer(std.basic_stringstream* self) {
        std.basic_stringbuf* buffer = (std.basic_stringbuf*)((nint)self - 64);
        StringBufTidy(buffer);
        StreamBufDestroy((std.basic_streambuf*)buffer);
    }

    /// <summary>
    /// The input string stream's string buffer lies before its ios part as the string stream's does.
    /// </summary>
    internal static unsafe void DestroyStringStreamBuffer(std.basic_istringstream* self) {
        DestroyStringStreamBuffer((std.basic_stringstream*)self);
    }

    /// <summary>
    /// Given the file stream's ios part: the file buffer closes the file when it opened it (the
    /// byte at 76), and is destroyed.
    /// </summary>
    internal static unsafe void DestroyFileStreamBuffer(std.basic_fstream* self) {
        std.basic_filebuf* buffer = (std.basic_filebuf*)((nint)self - 84);
        _iobuf* file = *(_iobuf**)((nint)buffer + 80);
        if (file != null) {
            FileBufResetBack(buffer);
            if (*(sbyte*)((nint)buffer + 76) != 0) {
                fclose(file);
                FileBufInit(buffer, null, std.basic_filebuf._Initfl._Closefl);
            }
        }
        StreamBufDestroy((std.basic_streambuf*)buffer);
    }
}
