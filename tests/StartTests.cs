using Xunit;

public class StartTests {
    [Fact]
    public void FirstUseStartsTheModule() {
        Assert.Equal(4, System.IntPtr.Size);
        Assert.Equal(1, Module1.isInitialized);
    }
}
