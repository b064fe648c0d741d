/*
 * Checks the host-facing release helpers, the HTTP success test, response data copying, and the
 * example host program. For issue, connection, attachment and string lists, each free function
 * must give back every block the list owns and skip null entries and null fields. The lists are
 * built with the module's allocator and copy function, so their frees balance the live-block
 * count. The last test runs the host's entry point on a short input file and reads what it
 * printed.
 */
using Xunit;

public unsafe class HostFunctionTests {
    [Fact]
    public void ReleasingAnIssueListLeavesNoBlockBehind() {
        int live = Native.StandInLiveBlocks();
        // Twelve bytes hold three entry pointers; the middle one is set to null below, so
        // FreeIssueList must skip it.
        SSCMIPIssue** issues = (SSCMIPIssue**)Module1.AllocateMemory(12u);
        // index steps 0 then 2, so only entries 0 and 2 receive an issue.
        for (int index = 0; index < 3; index = index + 2) {
            sbyte** issue = (sbyte**)Module1.@new((uint)sizeof(SSCMIPIssue));
            for (int field = 0; field < 5; field++) {
                // Each issue has five string fields, except that the third issue's second field is
                // left null.
                issue[field] = index == 2 && field == 1 ? null : Native.Copy("field " + field);
            }
            issues[index] = (SSCMIPIssue*)issue;
        }
        issues[1] = null;
        Assert.Equal("field 4", new string(((sbyte**)issues[2])[4]));
        // 1 for the list, 2 issues, and 9 strings: five in the first issue and four in the third.
        Assert.Equal(live + 1 + 2 + 9, Native.StandInLiveBlocks());

        Module1.FreeIssueList(issues, 3u);
        Assert.Equal(live, Native.StandInLiveBlocks());
        // A null list with a non-zero count must return without touching anything.
        Module1.FreeIssueList(null, 3u);
    }

    [Fact]
    public void ReleasingConnectionAttachmentAndStringListsLeavesNoBlockBehind() {
        int live = Native.StandInLiveBlocks();
        // The second connection's first field is null, so the free must skip it.
        SSCMIPConnectionDetails** connections = (SSCMIPConnectionDetails**)Module1.AllocateMemory(8u);
        for (int index = 0; index < 2; index++) {
            connections[index] = (SSCMIPConnectionDetails*)Module1.@new((uint)sizeof(SSCMIPConnectionDetails));
            *(sbyte**)connections[index] = index == 0 ? Native.Copy("tracker") : null;
        }
        SSCMIPFailedIssueAttachment** attachments = (SSCMIPFailedIssueAttachment**)Module1.AllocateMemory(4u);
        sbyte** attachment = (sbyte**)Module1.@new((uint)sizeof(SSCMIPFailedIssueAttachment));
        attachment[0] = Native.Copy("PRJ-1");
        attachment[1] = null;
        attachment[2] = Native.Copy("too large");
        attachments[0] = (SSCMIPFailedIssueAttachment*)attachment;
        sbyte** strings = (sbyte**)Module1.AllocateMemory(12u);
        // Even an empty string is a copied block, and FreeStringList must free it like any other.
        strings[0] = Native.Copy("");
        strings[1] = null;
        strings[2] = Native.Copy("abc");
        sbyte* alone = Native.Copy("alone");
        Assert.Equal("abc", new string(strings[2]));
        Assert.Equal(0, *strings[0]);

        Module1.FreeConnectionList(connections, 2u);
        Module1.FreeFailedAttachmentList(attachments, 1u);
        Module1.FreeStringList(strings, 3u);
        Module1.FreeString(alone);
        Module1.FreeString(null);
        Assert.Equal(live, Native.StandInLiveBlocks());
    }

    [Fact]
    public void OnlyStatuses200To206SucceedAndTheResponseKeepsItsData() {
        CSPHTTPClientResponse response;
        // The response's data string sits at offset 4 and its status at offset 28.
        std.basic_string* data = (std.basic_string*)((nint)(&response) + 4);
        Module1.StringCtor(data);
        foreach (int status in new[] { 199, 200, 206, 207 }) {
            *(int*)((nint)(&response) + 28) = status;
            // Of 199, 200, 206 and 207, only 200 and 206 count as success: the two ends of 200 to
            // 206.
            Assert.Equal(status == 200 || status == 206, Module1.IsSuccessStatus(&response));
        }
        // Read after the empty data string is built, so only the blocks made and freed from here
        // on are measured.
        int live = Native.StandInLiveBlocks();
        std.basic_string body;
        Native.NewString(&body, "{\"id\": 42, \"state\": \"created\"}");
        Module1.SetResponseData(&response, &body);
        // Destroying body before data is read shows the response holds its own copy of the thirty
        // characters.
        Module1.StringDestroy(&body);
        Assert.Equal("{\"id\": 42, \"state\": \"created\"}", Native.Read(data));
        Module1.StringDestroy(data);
        Assert.Equal(live, Native.StandInLiveBlocks());
    }

    [Fact]
    public void TheExampleHostTakesLinesThatLeaveOffTheirLastField() {
        string input = System.IO.Path.GetTempFileName();
        // The first line names only a string and the second has a status but no data, yet the host
        // must still return 0.
        System.IO.File.WriteAllText(input, "string\nresponse\t404\n");
        System.IO.StringWriter output = new System.IO.StringWriter();
        System.IO.TextWriter console = System.Console.Out;
        System.Console.SetOut(output);
        try {
            // Main is static and non-public, so it is found by reflection in the Host assembly and
            // called with the input path as its only argument.
            System.Reflection.MethodInfo main = System.Reflection.Assembly.Load("Host").GetType("Host").GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            Assert.Equal(0, main.Invoke(null, new object[] { new[] { input } }));
        } finally {
            System.Console.SetOut(console);
            System.IO.File.Delete(input);
        }
        // A missing string prints as (null), and a missing body as empty quotes.
        Assert.Contains("string 1: (null)", output.ToString());
        Assert.Contains("response 404: does not succeed, data: \"\"", output.ToString());
    }
}
