// The example host: it does the host's part and no more. It reads items from a tab-separated file,
// hands them over as the plug-in does (native copies, records from the module's heap, arrays from
// its allocator), prints them back from native memory and releases them through the module.
internal static unsafe class Host {
    /// <summary>
    /// Its result is printed at the end, once every list, string and response has been released
    /// through the module.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libstandin.so")]
    private static extern int StandInLiveBlocks();

    private static int Main(string[] args) {
        // Exactly one argument, the input file, is taken; anything else prints the usage and exits
        // with 2.
        if (args.Length != 1) {
            System.Console.Error.WriteLine("usage: Host <input-file>");
            return 2;
        }
        // All five kinds are seeded with empty lists, so the lookups below always find a list even
        // when the file has no line of that kind.
        var items = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string[]>>();
        foreach (string kind in new[] { "issue", "connection", "attachment", "string", "response" }) {
            items[kind] = new System.Collections.Generic.List<string[]>();
        }
        foreach (string line in System.IO.File.ReadAllLines(args[0])) {
            // Field 0 names the kind; a line of any other kind, an empty line included, is
            // skipped.
            string[] fields = line.Split('\t');
            if (items.ContainsKey(fields[0])) {
                items[fields[0]].Add(fields);
            }
        }

        // Five fields at 4 bytes each fill the 20-byte issue record; the count handed to each
        // release must be the number of records built.
        SSCMIPIssue** issues = (SSCMIPIssue**)Records(items["issue"], sizeof(SSCMIPIssue), 5);
        Print("issue", (void**)issues, items["issue"].Count, 5);
        Module1.FreeIssueList(issues, (uint)items["issue"].Count);

        SSCMIPConnectionDetails** connections = (SSCMIPConnectionDetails**)Records(items["connection"], sizeof(SSCMIPConnectionDetails), 1);
        Print("connection", (void**)connections, items["connection"].Count, 1);
        Module1.FreeConnectionList(connections, (uint)items["connection"].Count);

        SSCMIPFailedIssueAttachment** attachments = (SSCMIPFailedIssueAttachment**)Records(items["attachment"], sizeof(SSCMIPFailedIssueAttachment), 3);
        Print("attachment", (void**)attachments, items["attachment"].Count, 3);
        Module1.FreeFailedAttachmentList(attachments, (uint)items["attachment"].Count);

        // One 4-byte pointer per string; an absent or empty second field is stored as null and
        // printed as (null).
        sbyte** strings = (sbyte**)Module1.AllocateMemory((uint)(items["string"].Count * 4));
        for (int index = 0; index < items["string"].Count; index++) {
            strings[index] = Copy(items["string"][index].Length > 1 ? items["string"][index][1] : "");
            System.Console.WriteLine("string " + (index + 1) + ": " + Text(strings[index]));
        }
        Module1.FreeStringList(strings, (uint)items["string"].Count);

        sbyte* name = Copy(args[0]);
        System.Console.WriteLine("input file: " + Text(name));
        Module1.FreeString(name);

        foreach (string[] fields in items["response"]) {
            // The response is laid out by hand: a 24-byte string at 4 and the status int at 28,
            // which ends the 32-byte struct.
            CSPHTTPClientResponse response;
            std.basic_string body;
            *(int*)((nint)(&response) + 28) = int.Parse(fields[1]);
            // The response's string is built before SetResponseData, and after that call it is
            // read back from the same offset.
            Module1.StringCtor((std.basic_string*)((nint)(&response) + 4));
            // The body is UTF-8 with a closing NUL; a line without a third field gives an empty
            // body.
            fixed (byte* text = System.Text.Encoding.UTF8.GetBytes((fields.Length > 2 ? fields[2] : "") + "\0")) {
                Module1.StringCtor(&body, (sbyte*)text);
            }
            Module1.SetResponseData(&response, &body);
            System.Console.WriteLine("response " + fields[1] + ": " + (Module1.IsSuccessStatus(&response) ? "succeeds" : "does not succeed") + ", data: \"" + Read((std.basic_string*)((nint)(&response) + 4)) + "\"");
            Module1.StringDestroy(&body);
            Module1.StringDestroy((std.basic_string*)((nint)(&response) + 4));
        }

        System.Console.WriteLine("live blocks after the releases: " + StandInLiveBlocks());
        Module1.Uninitialize();
        return 0;
    }

    /// <summary>
    /// An array from AllocateMemory of records from the module's heap, each holding native copies
    /// of its fields (after the kind) at 0, 4, 8, ...
    /// </summary>
    private static void** Records(System.Collections.Generic.List<string[]> items, int size, int fieldCount) {
        // Four bytes per entry. A line shorter than the record leaves its last fields null, as an
        // empty field does: an issue line with fields A, empty and C gives A, null, C, null, null.
        void** records = (void**)Module1.AllocateMemory((uint)(items.Count * 4));
        for (int index = 0; index < items.Count; index++) {
            sbyte** record = (sbyte**)Module1.@new((uint)size);
            for (int field = 0; field < fieldCount; field++) {
                record[field] = field + 1 < items[index].Length ? Copy(items[index][field + 1]) : null;
            }
            records[index] = record;
        }
        return records;
    }

    /// <summary>
    /// Each record is read back as fieldCount pointers from offset 0, so fieldCount must match the
    /// one Records used; records are numbered from 1.
    /// </summary>
    private static void Print(string kind, void** records, int count, int fieldCount) {
        for (int index = 0; index < count; index++) {
            var fields = new string[fieldCount];
            for (int field = 0; field < fieldCount; field++) {
                fields[field] = Text(((sbyte**)records[index])[field]);
            }
            System.Console.WriteLine(kind + " " + (index + 1) + ": " + string.Join(" | ", fields));
        }
    }

    /// <summary>
    /// A native copy made by the module; an empty field is handed over as a null pointer.
    /// </summary>
    private static sbyte* Copy(string text) {
        if (text.Length == 0) {
            return null;
        }
        // The UTF-8 bytes get a closing NUL and stay pinned only for the call; the module's
        // pointer is what is returned.
        fixed (byte* bytes = System.Text.Encoding.UTF8.GetBytes(text + "\0")) {
            return Module1.CopyAndAllocStr((sbyte*)bytes);
        }
    }

    private static string Text(sbyte* text) {
        if (text == null) {
            return "(null)";
        }
        sbyte* end = text;
        // The length is counted in bytes up to the first NUL, then decoded as UTF-8.
        while (*end != 0) {
            end++;
        }
        return new string(text, 0, (int)(end - text), System.Text.Encoding.UTF8);
    }

    private static string Read(std.basic_string* self) {
        // A capacity at 20 of 16 or more means the chars are in a heap block whose pointer is at
        // 0; with 15, as StringTidy leaves it, they are inline. The size at 16 bounds the read, so
        // no NUL is needed.
        sbyte* data = *(int*)((nint)self + 20) >= 16 ? *(sbyte**)self : (sbyte*)self;
        return new string(data, 0, *(int*)((nint)self + 16), System.Text.Encoding.UTF8);
    }
}
