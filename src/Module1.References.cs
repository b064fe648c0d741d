// Reference-counted objects that the module holds: a vtable word at 0, the count at 4.
internal partial class Module1 {
    /// <summary>
    /// Lets a held Poco object go: its counter at 4 goes down by one, and at 0 it is deleted.
    /// </summary>
    internal static unsafe void ReleaseReference(uint pointer) {
        if (AtomicCounterDecrement((Poco.AtomicCounter*)(pointer + 4u)) == 0) {
            delete((void*)pointer);
        }
    }

    /// <summary>
    /// Lets a held XML document go the same way, through its own count at 4.
    /// </summary>
    internal static unsafe void ReleaseDocumentReference(uint document) {
        if (InterlockedDecrement((int*)(document + 4u)) == 0) {
            delete((void*)document);
        }
    }
}
