// Test helpers: the stand-in heap's live-block count and std::string text in and out.
internal static unsafe class Native {
    [System.Runtime.InteropServices.DllImport("libstandin.so")]
    internal static extern int StandInLiveBlocks();

    internal static std.basic_string* NewString(std.basic_string* self, string text) {
        fixed (byte* bytes = System.Text.Encoding.ASCII.GetBytes(text + "\0")) {
            return Module1.StringCtor(self, (sbyte*)bytes);
        }
    }

    /// <summary>
    /// A native copy made by the module, as the plug-in hands text to the host.
    /// </summary>
    internal static sbyte* Copy(string text) {
        fixed (byte* bytes = System.Text.Encoding.ASCII.GetBytes(text + "\0")) {
            return Module1.CopyAndAllocStr((sbyte*)bytes);
        }
    }

    internal static string Read(std.basic_string* self) {
        sbyte* data = *(int*)((nint)self + 20) >= 16 ? *(sbyte**)self : (sbyte*)self;
        return new string(data, 0, *(int*)((nint)self + 16));
    }
}
