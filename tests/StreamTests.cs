/*
 * Checks the module's stream buffers. It covers a file buffer's put-back over a C FILE buffer and
 * its one-character fallback slot, setting the buffering, and the codecvt facet being made once
 * and freed at unload. It also covers string-buffer tidying and the destructors of string, input
 * string, file and Base64 streams. Buffers are stackalloc'd blocks with fields set by offset, and
 * their storage comes from the module's allocator, so the live-block count shows each block is
 * freed exactly once.
 */
using Xunit;

public unsafe class StreamTests {
    /// <summary>
    /// A string buffer whose storage it allocated (bit 1 of the word at 60), its read area over
    /// the storage; its locale block at 52, as the runtime's buffer holds one.
    /// </summary>
    private static void StringBuffer(byte* buffer) {
        Module1.StreamBufInit((std.basic_streambuf*)buffer);
        sbyte* storage = (sbyte*)Module1.@new(32u);
        // The first ten characters form the read area and the remaining 22 of the 32 bytes the put
        // area.
        Module1.StreamBufSetRead((std.basic_streambuf*)buffer, storage, storage, storage + 10);
        Module1.StreamBufSetPut((std.basic_streambuf*)buffer, storage + 10, storage + 32);
        *(void**)(buffer + 52) = Module1.@new(4u);
        *(int*)(buffer + 56) = 10;
        *(int*)(buffer + 60) = 1;
    }

    [Fact]
    public void TheFileBufferPutsBackAndSetsItsBuffering() {
        _iobuf file;
        // The FILE's pointer (offset 0) is set at 'c' with a count (offset 4) of 1, its base
        // (offset 8) at 'a'.
        byte* text = stackalloc byte[3] { (byte)'a', (byte)'b', (byte)'c' };
        *(byte**)((nint)(&file) + 8) = text;
        *(byte**)&file = text + 2;
        *(int*)((nint)(&file) + 4) = 1;
        *(int*)((nint)(&file) + 12) = 1;
        byte* buffer = stackalloc byte[84];
        std.basic_filebuf* fileBuffer = (std.basic_filebuf*)buffer;
        Module1.FileBufInit(fileBuffer, &file, std.basic_filebuf._Initfl._Newfl);
        Module1.FileBufLock(fileBuffer);
        Module1.FileBufUnlock(fileBuffer);

        // 'b' matches the character just before the pointer, so the pointer steps back to it and
        // the count goes from 1 to 2.
        Assert.Equal('b', Module1.FileBufPutBack(fileBuffer, 'b'));
        Assert.True(*(byte**)&file == text + 1 && *(int*)((nint)(&file) + 4) == 2);
        // -1 also steps the pointer back, here to the base, and the call returns 0.
        Assert.Equal(0, Module1.FileBufPutBack(fileBuffer, -1));
        Assert.True(*(byte**)&file == text);
        // At the base nothing more can go back into the FILE, so 'z' is kept in the buffer's own
        // slot at offset 68 and the read pointer is set to it.
        Assert.Equal('z', Module1.FileBufPutBack(fileBuffer, 'z'));
        Assert.True((nint)Module1.StreamBufReadCurrent((std.basic_streambuf*)buffer) == (nint)(buffer + 68));
        Assert.Equal('z', (char)buffer[68]);
        // The slot is already taken, so a second put-back fails with -1.
        Assert.Equal(-1, Module1.FileBufPutBack(fileBuffer, 'y'));
        // FileBufResetBack puts the FILE's pointer back at the base, with the count covering all 3
        // characters.
        Module1.FileBufResetBack(fileBuffer);
        Assert.True(*(byte**)((nint)(&file) + 8) == text && *(byte**)&file == text && *(int*)((nint)(&file) + 4) == 3);

        *(int*)((nint)(&file) + 4) = 0;
        // With the slot free and the count at 0, 'q' is written over the FILE buffer's first byte
        // and the count becomes 1.
        Assert.Equal('q', Module1.FileBufPutBack(fileBuffer, 'q'));
        Assert.Equal('q', (char)text[0]);
        Assert.Equal(1, *(int*)((nint)(&file) + 4));

        // A null buffer of size 0 sets flag bit 4 and a buffer size of 1 on the FILE, and returns
        // the buffer itself.
        Assert.True(Module1.FileBufSetBuffer(fileBuffer, null, 0L) == (std.basic_streambuf*)buffer);
        Assert.Equal(4, *(int*)((nint)(&file) + 12) & 4);
        Assert.Equal(1, *(int*)((nint)(&file) + 24));
        // Once reinitialised with no FILE, setting a buffer returns null.
        Module1.FileBufInit(fileBuffer, null, std.basic_filebuf._Initfl._Closefl);
        Assert.True(Module1.FileBufSetBuffer(fileBuffer, null, 0L) == null);
    }

    [Fact]
    public void TheCodecvtFacetIsMadeOnceAndTidiedAtUnload() {
        // Frees any facet left from earlier tests, so the counts below start with no facet.
        Module1.TidyFacets(null);
        int live = Native.StandInLiveBlocks();
        std.locale locale;
        byte* buffer = stackalloc byte[84];
        Module1.FileBufInit((std.basic_filebuf*)buffer, null, std.basic_filebuf._Initfl._Newfl);
        *(int*)(buffer + 64) = -1;
        Module1.FileBufInitCvt((std.basic_filebuf*)buffer, &locale);
        Assert.Equal(0, *(int*)(buffer + 64));
        // The first use creates the facet, which costs two blocks.
        Assert.Equal(live + 2, Native.StandInLiveBlocks());
        std.codecvt* facet = Module1.GetCodecvtFacet(&locale);
        // A second init finds the same facet: its count at offset 4 stays at 1 and no block is
        // added.
        Module1.FileBufInitCvt((std.basic_filebuf*)buffer, &locale);
        Assert.True(Module1.GetCodecvtFacet(&locale) == facet);
        Assert.Equal(1, *(int*)((nint)facet + 4));
        Assert.Equal(live + 2, Native.StandInLiveBlocks());

        Module1.TidyFacets(null);
        Assert.True(Module1._Fac_head == null);
        Assert.Equal(live, Native.StandInLiveBlocks());
    }

    [Fact]
    public void TheStringBufferIsTidiedOnceAndTheStreamTeardownsReleaseTheirBuffers() {
        int live = Native.StandInLiveBlocks();
        byte* buffer = stackalloc byte[64];
        StringBuffer(buffer);
        // Tidy frees the owned storage, marked by the bit at 60, but leaves the locale block at 52
        // for the buffer's destructor, so one block remains.
        Module1.StringBufTidy((std.basic_stringbuf*)buffer);
        Assert.Equal(live + 1, Native.StandInLiveBlocks());
        Assert.True(Module1.StreamBufReadBegin((std.basic_streambuf*)buffer) == null && Module1.StreamBufReadCurrent((std.basic_streambuf*)buffer) == null && Module1.StreamBufPutCurrent((std.basic_streambuf*)buffer) == null);
        // Zeroing the words at 56 and 60 makes the second tidy free nothing.
        Assert.Equal(0, *(int*)(buffer + 56));
        Assert.Equal(0, *(int*)(buffer + 60));
        Module1.StringBufTidy((std.basic_stringbuf*)buffer);
        Module1.StreamBufDestroy((std.basic_streambuf*)buffer);
        Assert.Equal(live, Native.StandInLiveBlocks());
        // With a null buffer the state depends on the mode alone: 3 gives 0, 1 gives 2 and 15
        // gives 24.
        Assert.Equal(0, Module1.StringBufGetState(null, 3));
        Assert.Equal(2, Module1.StringBufGetState(null, 1));
        Assert.Equal(24, Module1.StringBufGetState(null, 15));

        byte* stream = stackalloc byte[200];
        // Each stream holds its buffer at a different offset (40 in the string stream, 16 in the
        // input string stream, 48 in the Base64 encoder), and each destructor frees the blocks of
        // that buffer.
        StringBuffer(stream + 40);
        Module1.DestroyStringStream((std.basic_stringstream*)stream);
        StringBuffer(stream + 16);
        Module1.DestroyInputStringStream((std.basic_istringstream*)stream);
        Module1.StreamBufInit((std.basic_streambuf*)(stream + 48));
        *(void**)(stream + 48 + 52) = Module1.@new(4u);
        Module1.DestroyBase64Encoder((Poco.Base64Encoder*)stream);
        Assert.Equal(live, Native.StandInLiveBlocks());

        _iobuf file;
        *(int*)((nint)(&file) + 12) = 1;
        byte* fileStream = stackalloc byte[200];
        Module1.FileBufInit((std.basic_filebuf*)(fileStream + 28), &file, std.basic_filebuf._Initfl._Openfl);
        // Asking for 64 bytes makes the buffer allocate one block of its own.
        Module1.FileBufSetBuffer((std.basic_filebuf*)(fileStream + 28), null, 64L);
        Assert.Equal(live + 1, Native.StandInLiveBlocks());
        // The teardown leaves the FILE's flag word at 0, nulls the FILE pointer at 80 in its
        // buffer and frees the buffer block.
        Module1.DestroyFileStream((std.basic_fstream*)fileStream);
        Assert.Equal(0, *(int*)((nint)(&file) + 12));
        Assert.True(*(void**)(fileStream + 28 + 80) == null);
        Assert.Equal(live, Native.StandInLiveBlocks());
    }
}
