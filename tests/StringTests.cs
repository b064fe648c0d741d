/*
 * Checks the module's string type: construction, copy and move assignment, comparison and
 * destruction, and the switch from inline to heap storage at sixteen characters. Text is read back
 * through the size at 16 and the capacity at 20. A capacity of 16 or more means the first word
 * points to heap storage.
 */
using Xunit;

public unsafe class StringTests {
    /// <summary>
    /// Forty characters, far past the inline limit, so this always takes a heap block.
    /// </summary>
    private static readonly string Forty = new string('x', 36) + "tail";

    [Fact]
    public void StringsAreBuiltAssignedMovedComparedAndFreed() {
        int live = Native.StandInLiveBlocks();
        std.basic_string small, large, copy, moved;
        Native.NewString(&small, "abc");
        Native.NewString(&large, Forty);
        Assert.Equal("abc", Native.Read(&small));
        // Size 3 held in an inline buffer of capacity 15.
        Assert.Equal(3, *(int*)((nint)(&small) + 16));
        Assert.Equal(15, *(int*)((nint)(&small) + 20));
        Assert.Equal(Forty, Native.Read(&large));
        // Only the forty-character string takes a block.
        Assert.Equal(live + 1, Native.StandInLiveBlocks());

        Module1.StringCtor(&copy);
        Module1.StringAssign(&copy, &large);
        Assert.Equal(Forty, Native.Read(&copy));
        Assert.Equal(0, Module1.StringCompare(&copy, &large));

        Module1.StringCtor(&moved, &small);
        // Move assignment takes over large's heap buffer, leaving large empty with the inline
        // capacity of 15.
        Module1.StringMoveAssign(&moved, &large);
        Assert.Equal(Forty, Native.Read(&moved));
        Assert.Equal("", Native.Read(&large));
        Assert.Equal(15, *(int*)((nint)(&large) + 20));
        // "abc" sorts before the run of x characters, so it is less.
        Assert.True(Module1.StringLess(&small, &moved));

        Module1.StringDestroy(&small);
        Module1.StringDestroy(&large);
        Module1.StringDestroy(&copy);
        Module1.StringDestroy(&moved);
        Assert.Equal(live, Native.StandInLiveBlocks());
    }

    [Fact]
    public void FifteenCharsStayInlineAndSixteenGoToTheHeap() {
        int live = Native.StandInLiveBlocks();
        std.basic_string inline, heap;
        // Fifteen characters fit inline: no block, and the capacity stays 15.
        Native.NewString(&inline, "fifteen chars!!");
        Assert.Equal(live, Native.StandInLiveBlocks());
        Assert.Equal(15, *(int*)((nint)(&inline) + 20));
        Native.NewString(&heap, "sixteen chars!!!");
        Assert.Equal(live + 1, Native.StandInLiveBlocks());
        Assert.True(*(int*)((nint)(&heap) + 20) >= 16);
        Assert.Equal("sixteen chars!!!", Native.Read(&heap));

        // Assigning a string to itself must keep its text intact.
        Module1.StringAssign(&heap, &heap);
        Assert.Equal("sixteen chars!!!", Native.Read(&heap));
        // Sixteen characters do not fit in the inline string, so it allocates its own block and
        // two are live.
        Module1.StringAssign(&inline, &heap);
        Assert.Equal("sixteen chars!!!", Native.Read(&inline));
        Assert.Equal(live + 2, Native.StandInLiveBlocks());

        Module1.StringDestroy(&inline);
        Module1.StringDestroy(&heap);
        Assert.Equal(live, Native.StandInLiveBlocks());
        // A destroyed string reads back empty because its size is reset to 0.
        Assert.Equal("", Native.Read(&heap));
    }

    [Fact]
    public void ComparisonsOrderByTextThenByLength() {
        std.basic_string abc, abcd, abd, twenty, twentyAgain;
        Native.NewString(&abc, "abc");
        Native.NewString(&abcd, "abcd");
        Native.NewString(&abd, "abd");
        Native.NewString(&twenty, "abcdefghijklmnopqrst");
        Native.NewString(&twentyAgain, "abcdefghijklmnopqrst");

        // "abc" is a prefix of "abcd", so the shorter one sorts first.
        Assert.True(Module1.StringCompare(&abc, &abcd) < 0);
        Assert.True(Module1.StringCompare(&abcd, &abc) > 0);
        // "abcd" and "abd" differ at the third character, c before d, so text decides before
        // length does.
        Assert.True(Module1.StringCompare(&abcd, &abd) < 0);
        Assert.True(Module1.StringLess(&abc, &abcd));
        Assert.True(Module1.StringLess(&abcd, &abd));
        Assert.False(Module1.StringLess(&abd, &abc));
        Assert.False(Module1.StringLess(&abc, &abc));
        Assert.Equal(0, Module1.StringCompare(&twenty, &twentyAgain));
        // The third character c is less than d, so twenty sorts before "abd"; against "abc" it is
        // longer with that prefix, so it sorts after.
        Assert.True(Module1.StringCompare(&twenty, &abd) < 0);
        Assert.True(Module1.StringCompare(&twenty, &abc) > 0);
        fixed (byte* text = System.Text.Encoding.ASCII.GetBytes("abd\0")) {
            // Comparing against a null-terminated C string follows the same order.
            Assert.Equal(0, Module1.StringCompare(&abd, (sbyte*)text));
            Assert.True(Module1.StringCompare(&twenty, (sbyte*)text) < 0);
        }

        Module1.StringDestroy(&twenty);
        Module1.StringDestroy(&twentyAgain);
    }
}
