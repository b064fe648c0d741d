// The module's std::string code: 24 bytes, the chars inline at 0 while the capacity at 20 is below
// 16, else a heap block whose pointer is at 0; the size at 16; always NUL-terminated.
internal partial class Module1 {
    /// <summary>
    /// Leaves the string inline with newSize chars. When built is set and the chars are on the heap,
    /// the first newSize of them are moved inline and the block is deleted.
    /// </summary>
    internal static unsafe void StringTidy(std.basic_string* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool built, uint newSize) {
        if (built && 16u <= (uint)(*(int*)((nint)self + 20))) {
            sbyte* block = *(sbyte**)self;
            System.Buffer.MemoryCopy(block, self, 16L, newSize);
            delete((void*)block);
        }
        *(int*)((nint)self + 20) = 15;
        *(int*)((nint)self + 16) = (int)newSize;
        *(sbyte*)((nint)self + newSize) = 0;
    }

    /// <summary>
    /// Assigns up to count chars of _Right from pos; uint.MaxValue takes them to its end.
    /// </summary>
    internal static unsafe std.basic_string* StringAssign(std.basic_string* self, std.basic_string* _Right, uint pos, uint count) {
        uint size = (uint)(*(int*)((nint)_Right + 16));
        if (count > size - pos) {
            count = size - pos;
        }
        sbyte* data;
        if (16u <= (uint)(*(int*)((nint)_Right + 20))) {
            data = *(sbyte**)_Right;
        } else {
            data = (sbyte*)_Right;
        }
        return StringAssign(self, (sbyte*)((nint)data + pos), count);
    }

    /// <summary>
    /// Assigns count chars from _Ptr. When they do not fit, a new heap block is made first and the
    /// old one deleted after the copy, so _Ptr may point into the string itself.
    /// </summary>
    internal static unsafe std.basic_string* StringAssign(std.basic_string* self, sbyte* _Ptr, uint count) {
        uint capacity = (uint)(*(int*)((nint)self + 20));
        sbyte* data;
        if (count > capacity) {
            uint newCapacity = count | 15u;
            data = (sbyte*)@new(newCapacity + 1u);
            System.Buffer.MemoryCopy(_Ptr, data, newCapacity + 1u, count);
            StringTidy(self, true, 0u);
            *(sbyte**)self = data;
            *(int*)((nint)self + 20) = (int)newCapacity;
        } else {
            if (16u <= capacity) {
                data = *(sbyte**)self;
            } else {
                data = (sbyte*)self;
            }
            System.Buffer.MemoryCopy(_Ptr, data, capacity + 1u, count);
        }
        *(int*)((nint)self + 16) = (int)count;
        *(sbyte*)((nint)data + count) = 0;
        return self;
    }

    /// <summary>
    /// Takes over _Right's heap block, or copies its inline chars; _Right is left empty.
    /// </summary>
    internal static unsafe void StringTakeOver(std.basic_string* self, std.basic_string* _Right) {
        uint size = (uint)(*(int*)((nint)_Right + 16));
        uint capacity = (uint)(*(int*)((nint)_Right + 20));
        if (16u <= capacity) {
            *(sbyte**)self = *(sbyte**)_Right;
        } else {
            System.Buffer.MemoryCopy(_Right, self, 16L, size + 1u);
        }
        *(int*)((nint)self + 16) = (int)size;
        *(int*)((nint)self + 20) = (int)capacity;
        StringTidy(_Right, false, 0u);
    }

    /// <summary>
    /// Three-way compare of at most n chars from pos with count chars at _Ptr: the first differing
    /// byte decides, else the shorter one orders first.
    /// </summary>
    internal static unsafe int StringCompare(std.basic_string* self, uint pos, uint n, sbyte* _Ptr, uint count) {
        uint size = (uint)(*(int*)((nint)self + 16));
        if (n > size - pos) {
            n = size - pos;
        }
        byte* data;
        if (16u <= (uint)(*(int*)((nint)self + 20))) {
            data = *(byte**)self + pos;
        } else {
            data = (byte*)self + pos;
        }
        uint shorter = n < count ? n : count;
        for (uint index = 0u; index < shorter; index++) {
            if (data[index] != ((byte*)_Ptr)[index]) {
                return data[index] < ((byte*)_Ptr)[index] ? -1 : 1;
            }
        }
        if (n == count) {
            return 0;
        }
        return n < count ? -1 : 1;
    }
}
