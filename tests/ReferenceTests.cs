/*
 * Checks the module's reference counting. A new counter starts at one, a decrement returns the new
 * value, and copying a shared pointer copies both of its words and raises the shared count. The
 * holders free their object only when its last reference goes. Objects are built with a vtable
 * word followed by the count, so the count is the second int.
 */
using Xunit;

public unsafe class ReferenceTests {
    /// <summary>
    /// An object laid out as the module's Poco objects are: a vtable word, then the count.
    /// </summary>
    private static int* Counted(int count) {
        // Eight bytes from the module's allocator, so the release path can free it and the
        // live-block count sees it.
        int* counted = (int*)Module1.@new(8u);
        counted[0] = 0;
        counted[1] = count;
        return counted;
    }

    [Fact]
    public void CountersStartAtOneAndSharedPointersShareTheirCount() {
        int counter;
        Module1.ReferenceCounterCtor((Poco.ReferenceCounter*)&counter);
        Assert.Equal(1, counter);
        Assert.Equal(0, Module1.AtomicCounterDecrement((Poco.AtomicCounter*)&counter));
        Assert.Equal(0, counter);

        int shared = 1;
        // This shared pointer is two words, the address of the count and an object word; the copy
        // must keep both and raise the count from 1 to 2.
        int* source = stackalloc int[2] { (int)&shared, 1234 };
        int* copy = stackalloc int[2];
        Module1.SharedPtrCopy((Poco.JSON.Object.Ptr*)copy, (Poco.JSON.Object.Ptr*)source);
        Assert.True(copy[0] == (int)&shared && copy[1] == 1234);
        Assert.Equal(2, shared);
    }

    [Fact]
    public void HoldersReleaseTheirObjectOnlyAtTheLastReference() {
        int live = Native.StandInLiveBlocks();
        int holder = 0;
        // Releasing a holder that holds nothing must do nothing.
        Module1.ReleaseAutoPtr((Poco.Net.Context.Ptr*)&holder);
        int* held = Counted(2);
        holder = (int)held;
        // Count 2 drops to 1 and the object stays; the next release reaches zero and frees it.
        Module1.ReleaseAutoPtr((Poco.Net.Context.Ptr*)&holder);
        Assert.Equal(1, held[1]);
        Assert.Equal(live + 1, Native.StandInLiveBlocks());
        Module1.ReleaseAutoPtr((Poco.Net.Context.Ptr*)&holder);
        Assert.Equal(live, Native.StandInLiveBlocks());

        int document = 0;
        Module1.ReleaseDocument((Poco.XML.DocumentPtr*)&document);
        int* first = Counted(1);
        Module1.AssignDocument((Poco.XML.DocumentPtr*)&document, (Poco.XML.Document*)first);
        // Assigning the object already held must not raise its count, which stays at 1.
        Module1.AssignDocument((Poco.XML.DocumentPtr*)&document, (Poco.XML.Document*)first);
        Assert.Equal(1, first[1]);
        Assert.Equal(live + 1, Native.StandInLiveBlocks());
        int* second = Counted(1);
        // Assigning a different object releases first, whose count falls to zero, so only second
        // is still live.
        Module1.AssignDocument((Poco.XML.DocumentPtr*)&document, (Poco.XML.Document*)second);
        Assert.Equal((int)second, document);
        Assert.Equal(live + 1, Native.StandInLiveBlocks());
        Module1.ReleaseDocument((Poco.XML.DocumentPtr*)&document);
        Assert.Equal(live, Native.StandInLiveBlocks());
    }
}
