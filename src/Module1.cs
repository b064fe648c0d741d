internal partial class Module1 {
    /// <summary>
    /// OnDomainUnload swaps this from 0 to 1 with Interlocked.Exchange and proceeds only when the
    /// old value was 0, so the unload work runs at most once until ResetUninitialized puts it back
    /// to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int isUninitialized;

    /// <summary>
    /// The only write to this field in the class is ResetVtableProgress, which sets it to
    /// Progress.State.Uninitialized.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State vtableProgress;

    /// <summary>
    /// Only ResetIsDefaultDomain writes this field in the class, clearing it to false.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool isDefaultDomain;

    /// <summary>
    /// Reset to Progress.State.Uninitialized by ResetNativeProgress; no other method in the class
    /// writes it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State nativeProgress;

    /// <summary>
    /// OnDomainUnload does nothing while this is 0, so unload callbacks never run for a module
    /// whose initialization did not set it; ResetInitialized clears it back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int isInitialized;

    /// <summary>
    /// Reset to Progress.State.Uninitialized by ResetPerProcessProgress.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State perProcessProgress;

    /// <summary>
    /// Reset to Progress.State.Uninitialized by ResetPerAppDomainProgress.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State perAppDomainProgress;

    /// <summary>
    /// Slot count of the per-domain exit table; _initatexit_app_domain sets it to 32 next to a
    /// 128-byte allocation, which works out to 4 bytes per slot (128 / 32).
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Holds the table start in the form returned by EncodePointer, not as a raw address, so any
    /// reader has to pass it through DecodePointer first.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* __onexitbegin_app_domain;

    /// <summary>
    /// _initatexit_app_domain sets this equal to the begin pointer, so a freshly set-up table holds
    /// no entries.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value for the lock object, or null when no lock exists; GetLockHandle rebuilds
    /// a GCHandle from it with GCHandle.FromIntPtr, and SetLockObject clears it before
    /// AllocateLockHandle runs.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* lockHandle;

    /// <summary>
    /// Count of holders of the lock object: AddLockRef raises it, and ReleaseLockRef frees the
    /// handle when it drops back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int lockRefCount;

    /// <summary>
    /// Reverses EncodePointer; the reliability contract declares that the call succeeds and leaves
    /// state intact, so it may be used inside constrained execution regions.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* DecodePointer(void* Ptr);

    /// <summary>
    /// _initatexit_m and _initatexit_app_domain pass their freshly allocated exit tables through
    /// this before storing them in the begin and end fields.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public static extern unsafe void* EncodePointer(void* Ptr);

    /// <summary>
    /// ThisCall passes self as the native object pointer; like the other Ctor wrappers here, it
    /// returns the same object it built in place.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale.id* LocaleIdCtor(std.locale.id* self, uint value);

    /// <summary>
    /// The native boolean comes back as one byte (UnmanagedType.U1) rather than a four-byte BOOL.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool IosBaseTest(std.ios_base* self);

    /// <summary>
    /// Returns the flags word as an int; all ios wrappers here take the object pointer as the
    /// ThisCall receiver.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IosBaseFlags(std.ios_base* self);

    /// <summary>
    /// Getter overload: returns the current width as a long.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long IosBaseWidth(std.ios_base* self);

    /// <summary>
    /// Setter overload of the same native name: stores width and returns a long, so both overloads
    /// are resolved by argument count alone.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long IosBaseWidth(std.ios_base* self, long width);

    /// <summary>
    /// Tears down a stream buffer in place without freeing its memory; freeing is left to the owner
    /// of the storage.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreamBufDestroy(std.basic_streambuf* self);

    /// <summary>
    /// DestroyStringStream, DestroyBase64Encoder, DestroyFileStream and DestroyInputStringStream
    /// all call this last, after the derived buffer has been destroyed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void BasicIosDestroy(std.basic_ios* self);

    /// <summary>
    /// state and the one-byte reraise flag are passed straight through; SetLastError = true makes
    /// the runtime capture the thread's last Win32 error after each of these msvcrt calls.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void BasicIosSetState(std.basic_ios* self, int state, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool reraise);

    /// <summary>
    /// Returns the stream buffer attached to an ios object, or whatever the native side reports
    /// when none is attached.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_streambuf* BasicIosRdbuf(std.basic_ios* self);

    /// <summary>
    /// Counterpart of SentryCtor; a sentry built with SentryCtor is destroyed with this.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SentryDestroy(std.sentry* self);

    /// <summary>
    /// Start of the current read area; FileBufPutBack, FileBufSetBack, FileBufResetBack and
    /// StringBufTidy all compare or save this pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreamBufReadBegin(std.basic_streambuf* self);

    /// <summary>
    /// Current read position; FileBufPutBack checks that it is non-null and lies after the read
    /// start before stepping back over the preceding byte.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreamBufReadCurrent(std.basic_streambuf* self);

    /// <summary>
    /// Read-area limit as a raw char pointer, queried separately from the begin and current
    /// pointers.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreamBufReadLimit(std.basic_streambuf* self);

    /// <summary>
    /// Current write position of the put area.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreamBufPutCurrent(std.basic_streambuf* self);

    /// <summary>
    /// End of the read area; FileBufSetBack saves it at offset 60 so FileBufResetBack can restore
    /// the area later.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreamBufReadEnd(std.basic_streambuf* self);

    /// <summary>
    /// Sets begin, current and end of the read area in one call; StringBufTidy passes three nulls
    /// to empty it, and FileBufSetBack points all three into the one-byte slot at offset 68.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreamBufSetRead(std.basic_streambuf* self, sbyte* begin, sbyte* current, sbyte* end);

    /// <summary>
    /// End of the put area.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreamBufPutEnd(std.basic_streambuf* self);

    /// <summary>
    /// Sets only begin and end of the put area; StringBufTidy passes two nulls.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreamBufSetPut(std.basic_streambuf* self, sbyte* begin, sbyte* end);

    /// <summary>
    /// Start of the put area.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreamBufPutBegin(std.basic_streambuf* self);

    /// <summary>
    /// Builds a basic_ios in place and returns the same pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ios* BasicIosCtor(std.basic_ios* self);

    /// <summary>
    /// mode is passed through unchanged as an int; the sentry is built in place over caller
    /// storage.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.sentry* SentryCtor(std.sentry* self, std.basic_streambuf* buffer, int mode);

    /// <summary>
    /// Builds an empty stream buffer in place at self.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_streambuf* StreamBufCtor(std.basic_streambuf* self);

    /// <summary>
    /// Returns the output stream tied to this ios object.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream* BasicIosTie(std.basic_ios* self);

    /// <summary>
    /// Flushes the output stream and returns it, allowing calls to be chained.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream* OStreamFlush(std.basic_ostream* self);

    /// <summary>
    /// Writes one char through the buffer and returns the native int result.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StreamBufPutChar(std.basic_streambuf* self, sbyte ch);

    /// <summary>
    /// Runs the stream's end-of-output step on an output stream.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OStreamSuffix(std.basic_ostream* self);

    /// <summary>
    /// Writes count bytes from data and returns the number written as a long.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long StreamBufPutN(std.basic_streambuf* self, sbyte* data, long count);

    /// <summary>
    /// Returns the fill character as a signed byte.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte BasicIosFill(std.basic_ios* self);

    /// <summary>
    /// Cdecl allocator taking a 32-bit size; memory from here is released with delete, the same
    /// pairing the node and record helpers below rely on.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint size);

    /// <summary>
    /// Returns the size of the native exception record as an int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// Reports, as an int, whether the given exception object is being rethrown.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* exception);

    /// <summary>
    /// StdCall, unlike the Cdecl exception helpers around it; takes the exception object and its
    /// throw description.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* exception, _s__ThrowInfo* throwInfo);

    /// <summary>
    /// wasRethrown is an int flag, matching the value __CxxDetectRethrow returns.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* exceptionObject, int wasRethrown);

    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* pointer);

    /// <summary>
    /// Takes the exception, the type to match, flags and a copy target; returns an int filter
    /// verdict.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* exception, void* type, int flags, void* copy);

    /// <summary>
    /// Pairs with AllocateMemory; FreeString, FreeStringList, FreeConnectionList, FreeIssue and the
    /// other list helpers release strings and pointer arrays through it, never through delete.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeMemory(void* pointer);

    /// <summary>
    /// No DllImport appears on this and the other bare Unmanaged declarations, so no library name
    /// is given here; PreserveSig keeps the native signature exactly as declared.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Net.SSLManager* SslManagerInstance();

    /// <summary>
    /// All three handler and context arguments are passed by pointer to their smart-pointer
    /// wrappers rather than by value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SslManagerInitializeClient(Poco.Net.SSLManager* self, Poco.Net.SSLManager.PrivateKeyPassphraseHandlerPtr* passphraseHandler, Poco.Net.SSLManager.InvalidCertificateHandlerPtr* certificateHandler, Poco.Net.Context.Ptr* context);

    /// <summary>
    /// Global SSL startup with no arguments; UninitializeSsl is its shutdown counterpart.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void InitializeSsl();

    /// <summary>
    /// Sets name to value in the collection; both are passed as native string pointers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void NameValueCollectionSet(Poco.Net.NameValueCollection* self, std.basic_string* name, std.basic_string* value);

    /// <summary>
    /// Builds a plain HTTP client session in place for the given host and 16-bit port.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Net.HTTPClientSession* HttpClientSessionCtor(Poco.Net.HTTPClientSession* self, std.basic_string* host, ushort port);

    /// <summary>
    /// ShutdownSsl calls this, and Uninitialize reaches it through ShutdownSsl.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Poco")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void UninitializeSsl();

    /// <summary>
    /// Builds a response object in place; HttpResponseDestroy is its counterpart.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Net.HTTPResponse* HttpResponseCtor(Poco.Net.HTTPResponse* self);

    /// <summary>
    /// Counterpart of HttpResponseCtor; frees nothing, only tears down.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void HttpResponseDestroy(Poco.Net.HTTPResponse* self);

    /// <summary>
    /// The server flag is marshalled as one byte (U1).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Net.AcceptCertificateHandler* AcceptCertificateHandlerCtor(Poco.Net.AcceptCertificateHandler* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool server);

    /// <summary>
    /// Content length is a 64-bit value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void HttpMessageSetContentLength(Poco.Net.HTTPMessage* self, long length);

    /// <summary>
    /// The media type is passed as a native string pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void HttpMessageSetContentType(Poco.Net.HTTPMessage* self, std.basic_string* mediaType);

    /// <summary>
    /// Takes usage, three file or location strings, verification mode and depth, a one-byte
    /// loadDefaultCAs flag and a cipher list string, and builds the context in place.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Net.Context* ContextCtor(Poco.Net.Context* self, Poco.Net.Context.Usage usage, std.basic_string* privateKeyFile, std.basic_string* certificateFile, std.basic_string* caLocation, Poco.Net.Context.VerificationMode verificationMode, int verificationDepth, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool loadDefaultCAs, std.basic_string* cipherList);

    /// <summary>
    /// Method, URI and version are all native string pointers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Net.HTTPRequest* HttpRequestCtor(Poco.Net.HTTPRequest* self, std.basic_string* method, std.basic_string* uri, std.basic_string* version);

    /// <summary>
    /// Counterpart of HttpRequestCtor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void HttpRequestDestroy(Poco.Net.HTTPRequest* self);

    /// <summary>
    /// Same argument shape as HttpClientSessionCtor, for the HTTPS session type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Net.HTTPSClientSession* HttpsClientSessionCtor(Poco.Net.HTTPSClientSession* self, std.basic_string* host, ushort port);

    /// <summary>
    /// Takes the source file name as a C string and an int line.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void BugcheckNullPointer(sbyte* file, int line);

    /// <summary>
    /// Attaches the encoder to an output stream with an int options word.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Base64Encoder* Base64EncoderCtor(Poco.Base64Encoder* self, std.basic_ostream* stream, int options);

    /// <summary>
    /// DestroyBase64Encoder calls this on the address 104 bytes past the encoder, not on the
    /// encoder pointer itself.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Poco")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Base64EncoderDestroy(Poco.Base64Encoder* self);

    /// <summary>
    /// Copies the whole stream into text with the given buffer size and returns the count as a
    /// long.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long StreamCopyToString(std.basic_istream* stream, std.basic_string* text, uint bufferSize);

    /// <summary>
    /// Writes the display text into result and returns result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_string* ExceptionDisplayText(Poco.Exception* self, std.basic_string* result);

    /// <summary>
    /// ReferenceCounterCtor builds through this with an initial value of 1.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Poco")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.AtomicCounter* AtomicCounterCtor(Poco.AtomicCounter* self, int initialValue);

    /// <summary>
    /// Counterpart of AtomicCounterCtor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AtomicCounterDestroy(Poco.AtomicCounter* self);

    /// <summary>
    /// Parses uri into a URI object built in place.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.URI* UriCtor(Poco.URI* self, std.basic_string* uri);

    /// <summary>
    /// Counterpart of UriCtor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void UriDestroy(Poco.URI* self);

    /// <summary>
    /// Port comes back as an unsigned 16-bit value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort UriPort(Poco.URI* self);

    /// <summary>
    /// Writes path and query into result and returns result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_string* UriPathAndQuery(Poco.URI* self, std.basic_string* result);

    /// <summary>
    /// Takes the IOS part of the encoder and returns an int result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int Base64EncoderClose(Poco.Base64EncoderIOS* self);

    /// <summary>
    /// Registers the exception with the given storage and returns an int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

    /// <summary>
    /// AtomicCounterDecrement passes the counter address here; the return value is the count after
    /// the decrement.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InterlockedDecrement(int* addend);

    /// <summary>
    /// SharedPtrCopy uses this to bump the shared count after copying both words of a pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InterlockedIncrement(int* addend);

    /// <summary>
    /// Overlap-tolerant copy of count bytes; returns destination.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* destination, void* source, uint count);

    /// <summary>
    /// Returns true while an exception is in flight; marshalled as one byte.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern bool UncaughtException();

    /// <summary>
    /// Takes a C-string message; ThrowOutOfRange and ThrowInvalidArgument share this shape.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowLengthError(sbyte* message);

    /// <summary>
    /// Same C-string message shape as ThrowLengthError.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowOutOfRange(sbyte* message);

    /// <summary>
    /// Copies other into self in place and returns self.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.exception* ExceptionCopy(std.exception* self, std.exception* other);

    /// <summary>
    /// Counterpart of the exception constructors.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ExceptionDestroy(std.exception* self);

    /// <summary>
    /// Takes no arguments.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void ThrowBadAlloc();

    /// <summary>
    /// Returns the locale id's slot index as an unsigned value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint LocaleIdIndex(std.locale.id* self);

    /// <summary>
    /// FileBufInitCvt uses this to decide whether the file buffer keeps a conversion facet at
    /// offset 64 or a zero there.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool CodecvtAlwaysNoconv(std.codecvt_base* self);

    /// <summary>
    /// Two-argument overload; the four-argument overload further down adds the one-byte isStd flag
    /// and a mode.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream* OStreamCtor(std.basic_ostream* self, std.basic_streambuf* buffer);

    /// <summary>
    /// Counterpart of IStreamCtor.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IStreamDestroy(std.basic_istream* self);

    /// <summary>
    /// Takes source range first1..last1 with next1 written back and target range first2..last2 with
    /// next2 written back; the result code is an int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CodecvtIn(std.codecvt* self, int* state, sbyte* first1, sbyte* last1, sbyte** next1, sbyte* first2, sbyte* last2, sbyte** next2);

    /// <summary>
    /// Same range and write-back shape as CodecvtIn, for the opposite direction.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CodecvtOut(std.codecvt* self, int* state, sbyte* first1, sbyte* last1, sbyte** next1, sbyte* first2, sbyte* last2, sbyte** next2);

    /// <summary>
    /// FileBufPutBack calls this to move the read position back by one after checking that a byte
    /// lies before it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreamBufStepBack(std.basic_streambuf* self);

    /// <summary>
    /// Moves the read position forward by one and returns a char pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreamBufStepForward(std.basic_streambuf* self);

    /// <summary>
    /// Same argument shape as BasicIosSetState.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void BasicIosClear(std.basic_ios* self, int state, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool reraise);

    /// <summary>
    /// Takes the buffer, a one-byte isStd flag and an int mode.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_istream* IStreamCtor(std.basic_istream* self, std.basic_streambuf* buffer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isStd, int mode);

    /// <summary>
    /// Writes any closing sequence into first..last and reports through next.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CodecvtUnshift(std.codecvt* self, int* state, sbyte* first, sbyte* last, sbyte** next);

    /// <summary>
    /// FileBufInit calls this first to reset the buffer, and FileBufInitCvt calls it when a
    /// conversion facet is stored.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreamBufInit(std.basic_streambuf* self);

    /// <summary>
    /// The EntryPoint gives this overload a separate native name, so both StreamBufInit overloads
    /// can coexist; FileBufInit passes it pointers into the file's own buffer fields so the stream
    /// buffer works on them directly.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint = "StreamBufInitPointers", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreamBufInit(std.basic_streambuf* self, sbyte** readBegin, sbyte** readCurrent, int* readCount, sbyte** putBegin, sbyte** putCurrent, int* putCount);

    /// <summary>
    /// Writes the buffer's locale into result and returns result.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale* StreamBufGetLocale(std.basic_streambuf* self, std.locale* result);

    /// <summary>
    /// Takes a facet pointer-to-pointer and a locale; returns a category as an unsigned value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint CodecvtGetCategory(std.locale.facet** facet, std.locale* locale);

    /// <summary>
    /// Standard C file close; returns an int status.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fclose(_iobuf* file);

    /// <summary>
    /// Standard C write: count items of size bytes each, returning the number of items written.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint fwrite(void* buffer, uint size, uint count, _iobuf* file);

    /// <summary>
    /// Bounded copy; returns 0 on success.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int memcpy_s(void* destination, uint destinationSize, void* source, uint count);

    /// <summary>
    /// FileBufLock calls this only when a file is attached at offset 80; _unlock_file is its
    /// counterpart.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _lock_file(_iobuf* file);

    /// <summary>
    /// FileBufSetBuffer calls this and treats a 0 result as success.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int setvbuf(_iobuf* file, sbyte* buffer, int mode, uint size);

    /// <summary>
    /// Sets the file position from a 64-bit value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fsetpos(_iobuf* file, long* position);

    /// <summary>
    /// Reads one byte as an int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgetc(_iobuf* file);

    /// <summary>
    /// Builds a DOM parser over a name pool.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.XML.DOMParser* DomParserCtor(Poco.XML.DOMParser* self, Poco.XML.NamePool* namePool);

    /// <summary>
    /// Counterpart of DomParserCtor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DomParserDestroy(Poco.XML.DOMParser* self);

    /// <summary>
    /// Parses xml and returns the resulting document pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.XML.Document* DomParserParseString(Poco.XML.DOMParser* self, std.basic_string* xml);

    /// <summary>
    /// Returns a node list of elements with the given tag name under self.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.XML.NodeList* ElementGetElementsByTagName(Poco.XML.Element* self, std.basic_string* name);

    /// <summary>
    /// Returns the document's root element.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.XML.Element* DocumentElement(Poco.XML.Document* self);

    /// <summary>
    /// Takes only an int code, no message.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.NullPointerException* NullPointerExceptionCtor(Poco.NullPointerException* self, int code);

    /// <summary>
    /// Standard C flush; returns an int status.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fflush(_iobuf* file);

    /// <summary>
    /// 64-bit seek with an int origin.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _fseeki64(_iobuf* file, long offset, int origin);

    /// <summary>
    /// Reads the file position into a 64-bit value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgetpos(_iobuf* file, long* position);

    /// <summary>
    /// Runtime cast: source object, vfDelta, source and target type descriptors, and isReference as
    /// an int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* __RTDynamicCast(void* source, int vfDelta, void* sourceType, void* targetType, int isReference);

    /// <summary>
    /// FileBufPutBack pushes _Meta back through this and treats a return of -1 as failure.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ungetc(int ch, _iobuf* file);

    /// <summary>
    /// FileBufUnlock pairs this with _lock_file under the same null check.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _unlock_file(_iobuf* file);

    /// <summary>
    /// Returns a file object for the name, mode and protection arguments.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _iobuf* OpenFile(sbyte* fileName, int mode, int protection);

    /// <summary>
    /// Returns the locale implementation pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale._Locimp* LocaleInitialize();

    /// <summary>
    /// kind selects which lock is entered; LockitLeave must be called with the same kind.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void LockitEnter(int kind);

    /// <summary>
    /// Counterpart of LockitEnter.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void LockitLeave(int kind);

    /// <summary>
    /// Builds a bad_cast in place with a C-string message.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.bad_cast* BadCastCtor(std.bad_cast* self, sbyte* message);

    /// <summary>
    /// Writes one byte; returns an int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fputc(int ch, _iobuf* file);

    /// <summary>
    /// VarVectorTidy and StringVectorTidy call this before destroying the elements and freeing the
    /// buffer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OrphanAll(std._Container_base0* self);

    /// <summary>
    /// Four-argument overload of OStreamCtor with a one-byte isStd flag and an int mode.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_ostream* OStreamCtor(std.basic_ostream* self, std.basic_streambuf* buffer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isStd, int mode);

    /// <summary>
    /// Counterpart of the OStreamCtor overloads.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OStreamDestroy(std.basic_ostream* self);

    /// <summary>
    /// Standard C parse in the given radix; end receives the stop position.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int strtol(sbyte* text, sbyte** end, int radix);

    /// <summary>
    /// Returns the address of the thread's errno value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* _errno();

    /// <summary>
    /// Builds a DateTime in place with no arguments.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.DateTime* DateTimeCtor(Poco.DateTime* self);

    /// <summary>
    /// Counterpart of DateTimeCtor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DateTimeDestroy(Poco.DateTime* self);

    /// <summary>
    /// Parses text into result and writes the zone offset through the int pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.DateTime* DateTimeParserParse(Poco.DateTime* result, std.basic_string* text, int* timeZoneDifferential);

    /// <summary>
    /// Like DateTimeParserParse with an explicit format, but reports success as a one-byte bool.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool DateTimeParserTryParse(std.basic_string* format, std.basic_string* text, Poco.DateTime* result, int* timeZoneDifferential);

    /// <summary>
    /// Formats dateTime into result using format and the given zone offset.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DateTimeFormatterFormat(std.basic_string* result, Poco.DateTime* dateTime, std.basic_string* format, int timeZoneDifferential);

    /// <summary>
    /// The adjust flag is marshalled as one byte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.LocalDateTime* LocalDateTimeCtor(Poco.LocalDateTime* self, int timeZoneDifferential, Poco.DateTime* dateTime, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool adjust);

    /// <summary>
    /// Counterpart of LocalDateTimeCtor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void LocalDateTimeDestroy(Poco.LocalDateTime* self);

    /// <summary>
    /// Copies other into self and returns self.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.LocalDateTime* LocalDateTimeAssign(Poco.LocalDateTime* self, Poco.LocalDateTime* other);

    /// <summary>
    /// Writes the stream's text into result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringStreamText(std.basic_string* result, std.basic_ostringstream* stream);

    /// <summary>
    /// preserveObjectOrder is marshalled as one byte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.JSON.ParseHandler* ParseHandlerCtor(Poco.JSON.ParseHandler* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool preserveObjectOrder);

    /// <summary>
    /// Writes value to output with an indent, a step and a one-byte preserveKeyOrder flag.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void JsonStringify(Poco.Dynamic.Var* value, std.basic_ostream* output, uint indent, int step, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool preserveKeyOrder);

    /// <summary>
    /// preserveInsertionOrder is marshalled as one byte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.JSON.Object* JsonObjectCtor(Poco.JSON.Object* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool preserveInsertionOrder);

    /// <summary>
    /// Writes the value for key into result and returns result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Dynamic.Var* JsonObjectGet(Poco.JSON.Object* self, Poco.Dynamic.Var* result, std.basic_string* key);

    /// <summary>
    /// Fills names with the object's keys.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void JsonObjectGetNames(Poco.JSON.Object* self, std.string_vector* names);

    /// <summary>
    /// Sets key to value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void JsonObjectSet(Poco.JSON.Object* self, std.basic_string* key, Poco.Dynamic.Var* value);

    /// <summary>
    /// Same indent and step arguments as JsonStringify, without the order flag.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void JsonObjectStringify(Poco.JSON.Object* self, std.basic_ostream* output, uint indent, int step);

    /// <summary>
    /// Builds an empty array in place.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.JSON.Array* JsonArrayCtor(Poco.JSON.Array* self);

    /// <summary>
    /// Writes the element at index into result and returns result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Dynamic.Var* JsonArrayGet(Poco.JSON.Array* self, Poco.Dynamic.Var* result, uint index);

    /// <summary>
    /// Writes the object pointer at index into result and returns result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.JSON.Object.Ptr* JsonArrayGetObject(Poco.JSON.Array* self, Poco.JSON.Object.Ptr* result, uint index);

    /// <summary>
    /// Same indent and step arguments as JsonObjectStringify.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void JsonArrayStringify(Poco.JSON.Array* self, std.basic_ostream* output, uint indent, int step);

    /// <summary>
    /// Takes the handler as a pointer to its smart pointer, plus a buffer size.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.JSON.Parser* JsonParserCtor(Poco.JSON.Parser* self, Poco.JSON.Handler.Ptr* handler, uint bufferSize);

    /// <summary>
    /// Counterpart of JsonParserCtor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void JsonParserDestroy(Poco.JSON.Parser* self);

    /// <summary>
    /// Parses json into result and returns result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Dynamic.Var* JsonParserParse(Poco.JSON.Parser* self, Poco.Dynamic.Var* result, std.basic_string* json);

    /// <summary>
    /// Overload with a message string and a code.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.BadCastException* BadCastExceptionCtor(Poco.BadCastException* self, std.basic_string* message, int code);

    /// <summary>
    /// Overload with only a code.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.BadCastException* BadCastExceptionCtor(Poco.BadCastException* self, int code);

    /// <summary>
    /// Message and code, same shape as the BadCastException overload above.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.NotImplementedException* NotImplementedExceptionCtor(Poco.NotImplementedException* self, std.basic_string* message, int code);

    /// <summary>
    /// Message and code.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.InvalidAccessException* InvalidAccessExceptionCtor(Poco.InvalidAccessException* self, std.basic_string* message, int code);

    /// <summary>
    /// Copy-constructs self from other.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Dynamic.Var* VarCtor(Poco.Dynamic.Var* self, Poco.Dynamic.Var* other);

    /// <summary>
    /// Builds a Var from a C string.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Dynamic.Var* VarCtor(Poco.Dynamic.Var* self, sbyte* text);

    /// <summary>
    /// Builds an empty Var.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Dynamic.Var* VarCtor(Poco.Dynamic.Var* self);

    /// <summary>
    /// DestroyVarRange calls this for each element of a var vector.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Poco")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VarDestroy(Poco.Dynamic.Var* self);

    /// <summary>
    /// Copies other into self and returns self.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Dynamic.Var* VarAssign(Poco.Dynamic.Var* self, Poco.Dynamic.Var* other);

    /// <summary>
    /// Counterpart of VarHolderCtor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VarHolderDestroy(Poco.Dynamic.VarHolder* self);

    /// <summary>
    /// Builds a holder in place.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Dynamic.VarHolder* VarHolderCtor(Poco.Dynamic.VarHolder* self);

    /// <summary>
    /// Counterpart of the Timestamp constructors.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void TimestampDestroy(Poco.Timestamp* self);

    /// <summary>
    /// Copy-constructs self from other and returns self.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Timestamp* TimestampCopy(Poco.Timestamp* self, Poco.Timestamp* other);

    /// <summary>
    /// Builds a Timestamp from a 64-bit value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.Timestamp* TimestampCtor(Poco.Timestamp* self, long value);

    /// <summary>
    /// Writes first followed by second into result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StringCombine(std.basic_string* result, std.basic_string* first, std.basic_string* second);

    /// <summary>
    /// Message and code.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Poco.RangeException* RangeExceptionCtor(Poco.RangeException* self, std.basic_string* message, int code);

    /// <summary>
    /// The thousands separator is a single signed byte; ParseUnsigned, ParseInt64 and
    /// ParseUnsigned64 share the shape.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ParseInt(std.basic_string* text, sbyte thousandSeparator);

    /// <summary>
    /// 32-bit unsigned variant.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint ParseUnsigned(std.basic_string* text, sbyte thousandSeparator);

    /// <summary>
    /// 64-bit signed variant.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long ParseInt64(std.basic_string* text, sbyte thousandSeparator);

    /// <summary>
    /// 64-bit unsigned variant.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong ParseUnsigned64(std.basic_string* text, sbyte thousandSeparator);

    /// <summary>
    /// Takes a decimal separator as well as the thousands separator.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double ParseFloat(std.basic_string* text, sbyte decimalSeparator, sbyte thousandSeparator);

    /// <summary>
    /// Formats with exactly two Any arguments into result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.basic_string* FormatString(std.basic_string* result, std.basic_string* format, Poco.Any* first, Poco.Any* second);

    /// <summary>
    /// Compares two type descriptors; the result is a one-byte bool.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool TypeInfoEquals(type_info* self, type_info* other);

    /// <summary>
    /// Returns the name of a type, using node as the name cache.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* TypeInfoName(type_info* self, __type_info_node* node);

    /// <summary>
    /// Same C-string message shape as the other throw helpers.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowInvalidArgument(sbyte* message);

    /// <summary>
    /// CopyAndAllocStr calls this with a size that already counts the terminator.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int strcpy_s(sbyte* destination, uint size, sbyte* source);

    /// <summary>
    /// CopyAndAllocStr allocates through this; such memory goes back through FreeMemory.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* AllocateMemory(uint size);

    /// <summary>
    /// Returns an opaque pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Takes an int code.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int code);

    /// <summary>
    /// Takes no arguments.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// Suspends the calling thread for the given milliseconds.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint milliseconds);

    /// <summary>
    /// ExitDefaultDomain calls this only when nativeStartedHere is set.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    /// <summary>
    /// Filter over exception pointers; returns an int verdict.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

    /// <summary>
    /// Takes no arguments.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    internal static unsafe void delete(void* pointer, void* place) {
    }

    /// <summary>
    /// Treats the counter's first four bytes as the int count and returns the value after the
    /// decrement, so a counter made by ReferenceCounterCtor returns 0 after one call.
    /// </summary>
    internal static unsafe int AtomicCounterDecrement(Poco.AtomicCounter* self) {
        return InterlockedDecrement((int*)self);
    }

    /// <summary>
    /// Builds the counter in place with a starting value of 1; one AtomicCounterDecrement brings it
    /// to 0.
    /// </summary>
    internal static unsafe Poco.ReferenceCounter* ReferenceCounterCtor(Poco.ReferenceCounter* self) {
        AtomicCounterCtor((Poco.AtomicCounter*)self, 1);
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ShutdownSsl() {
        UninitializeSsl();
        return true;
    }

    /// <summary>
    /// Destroys in two steps on the sub-object 104 bytes past self: first the stream buffer through
    /// DestroyStringStreamBuffer, then the ios part through BasicIosDestroy, so the ios is torn
    /// down only after the buffer that hangs off it.
    /// </summary>
    internal static unsafe void DestroyStringStream(std.basic_stringstream* self) {
        std.basic_stringstream* ios = (std.basic_stringstream*)((nint)self + 104);
        DestroyStringStreamBuffer(ios);
        BasicIosDestroy((std.basic_ios*)ios);
    }

    /// <summary>
    /// Same two-step pattern as DestroyStringStream, also at 104 bytes past self, with
    /// Base64EncoderDestroy standing in for the buffer step.
    /// </summary>
    internal static unsafe void DestroyBase64Encoder(Poco.Base64Encoder* self) {
        Poco.Base64Encoder* ios = (Poco.Base64Encoder*)((nint)self + 104);
        Base64EncoderDestroy(ios);
        BasicIosDestroy((std.basic_ios*)ios);
    }

    /// <summary>
    /// The length and capacity words at offsets 16 and 20 are cleared before StringTidy runs, so it
    /// starts from an empty inline buffer and never treats leftover bytes as a heap pointer.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.basic_string* StringCtor(std.basic_string* self, std.basic_string* _Right) {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        StringTidy(self, false, 0u);
        // Copies from position 0 with uint.MaxValue as the count, the widest count possible, so
        // the count never shortens the copy of _Right.
        StringAssign(self, _Right, 0u, uint.MaxValue);
        return self;
    }

    /// <summary>
    /// Same clearing of the words at 16 and 20 as the copying overload, with no assignment
    /// afterwards, which leaves the result empty.
    /// </summary>
    internal static unsafe std.basic_string* StringCtor(std.basic_string* self) {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        StringTidy(self, false, 0u);
        return self;
    }

    /// <summary>
    /// Measures the C string by hand and then assigns exactly that many bytes; the terminator
    /// itself is not counted.
    /// </summary>
    internal static unsafe std.basic_string* StringCtor(std.basic_string* self, sbyte* _Ptr) {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        StringTidy(self, false, 0u);
        sbyte* end;
        uint length;
        // An empty C string returns length 0 at once; otherwise the do-while steps past the first
        // byte before testing, so it only runs when that byte is non-zero.
        if (*_Ptr == 0) {
            length = 0u;
        } else {
            end = _Ptr;
            do {
                end = (sbyte*)((nint)end + 1);
            } while (*end != 0);
            // Example: for "abc", end stops on the terminator three bytes after _Ptr, so length is
            // 3.
            length = (uint)(int)((nint)end - (nint)_Ptr);
        }
        StringAssign(self, _Ptr, length);
        return self;
    }

    /// <summary>
    /// Passes true as the flag that every constructor passes as false; constructors and destroy
    /// thus reach StringTidy with different settings.
    /// </summary>
    internal static unsafe void StringDestroy(std.basic_string* self) {
        StringTidy(self, true, 0u);
    }

    /// <summary>
    /// When both pointers name the same string, no copy is made and self is returned unchanged.
    /// </summary>
    internal static unsafe std.basic_string* StringAssign(std.basic_string* self, std.basic_string* _Right) {
        if ((nint)self != (nint)_Right) {
            StringAssign(self, _Right, 0u, uint.MaxValue);
        }
        return self;
    }

    /// <summary>
    /// Reads _Right's length from offset 16 and its capacity from offset 20; a capacity below 16
    /// means the characters sit in the object's own first 16 bytes, and a capacity of 16 or more
    /// means the word at offset 0 points to them.
    /// </summary>
    internal static unsafe int StringCompare(std.basic_string* self, std.basic_string* _Right) {
        sbyte* data;
        uint length = (uint)(*(int*)((nint)_Right + 16));
        // Example: capacity 15 takes the inline branch with data at _Right itself, while capacity
        // 31 takes the pointer branch.
        if (16u <= (uint)(*(int*)((nint)_Right + 20))) {
            data = *(sbyte**)_Right;
        } else {
            data = (sbyte*)_Right;
        }
        // Compares all of self (from 0 for its length at offset 16) against _Right's characters;
        // the int result is negative, zero or positive by order.
        return StringCompare(self, 0u, (uint)(*(int*)((nint)self + 16)), data, length);
    }

    /// <summary>
    /// C-string variant: measures _Ptr with the same terminator scan as the StringCtor overload,
    /// then compares the whole of self against it.
    /// </summary>
    internal static unsafe int StringCompare(std.basic_string* self, sbyte* _Ptr) {
        sbyte* end;
        uint length;
        if (*_Ptr == 0) {
            length = 0u;
        } else {
            end = _Ptr;
            do {
                end = (sbyte*)((nint)end + 1);
            } while (*end != 0);
            length = (uint)(int)((nint)end - (nint)_Ptr);
        }
        return StringCompare(self, 0u, (uint)(*(int*)((nint)self + 16)), _Ptr, length);
    }

    /// <summary>
    /// Zeroes the head word at 0 and the size word at 4 before NewHeadNode runs, then stores the
    /// new head in the word at 0; the size stays 0, so the tree starts empty.
    /// </summary>
    internal static unsafe std.ar* TreeCtor(std.ar* self) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = NewHeadNode((std.bo*)self);
        return self;
    }

    /// <summary>
    /// Copies the word at offset 0 of the map into the iterator and hands back the iterator
    /// pointer, so result and return value are the same object.
    /// </summary>
    internal static unsafe std.string_map_iterator* GetBegin(std.string_map* self, std.string_map_iterator* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// A zero word means no context is held, and ReleaseReference is called only for a non-zero
    /// one.
    /// </summary>
    internal static unsafe void ReleaseAutoPtr(Poco.Net.Context.Ptr* self) {
        uint pointer = (uint)(*(int*)self);
        if (pointer != 0u) {
            ReleaseReference(pointer);
        }
    }

    /// <summary>
    /// Frees the node whose address sits at offset 0, the head node the TreeCtor and ListCtor
    /// overloads create through NewHeadNode or NewListNode.
    /// </summary>
    internal static unsafe void DeleteHead(std.bi* self) {
        delete(*(void**)self);
    }

    /// <summary>
    /// Same construction as the other TreeCtor overloads; the comparer and allocator arguments are
    /// not read.
    /// </summary>
    internal static unsafe std.string_map* TreeCtor(std.string_map* self, std.string_less* _Parg, std.string_map_allocator* _Al) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = NewHeadNode((std.bo*)self);
        return self;
    }

    /// <summary>
    /// Deletes the buffer at the read start only when bit 0 of the word at offset 60 is set, then
    /// empties the read and put areas, zeroes the word at 56 and clears that bit with the mask -2
    /// (example: 5 becomes 4), so a second call frees nothing.
    /// </summary>
    internal static unsafe void StringBufTidy(std.basic_stringbuf* self) {
        if ((*(int*)((nint)self + 60) & 1) != 0) {
            delete(StreamBufReadBegin((std.basic_streambuf*)self));
        }
        StreamBufSetRead((std.basic_streambuf*)self, null, null, null);
        StreamBufSetPut((std.basic_streambuf*)self, null, null);
        *(int*)((nint)self + 56) = 0;
        *(int*)((nint)self + 60) = *(int*)((nint)self + 60) & -2;
    }

    /// <summary>
    /// Equal when both iterators hold the same node address in their first word.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.ag* self, std.ag* _Right) {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Frees only the node memory; unlike TreeDestroyNode it does not destroy the pair stored at
    /// offset 16.
    /// </summary>
    internal static unsafe void FreeNode(std.bo* self, std.string_map_node* _Pnode) {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Maps mode bits to buffer state bits: mode bit 1 clear gives 4, bit 2 clear adds 2, bit 8
    /// adds 8 and bit 4 adds 16. Example: mode 1 gives 0 then adds 2, so 2; mode 3 gives 0; mode 2
    /// gives 4; mode 10 (8 + 2) gives 4 + 8 = 12.
    /// </summary>
    internal static unsafe int StringBufGetState(std.basic_stringbuf* self, int _Mode) {
        int state = (_Mode & 1) != 0 ? 0 : 4;
        if ((_Mode & 2) == 0) {
            state = state | 2;
        }
        if ((_Mode & 8) != 0) {
            state = state | 8;
        }
        if ((_Mode & 4) != 0) {
            state = state | 16;
        }
        return state;
    }

    /// <summary>
    /// Stores only the node pointer; the list argument is not read.
    /// </summary>
    internal static unsafe std.br* IteratorCtor(std.br* self, std.string_map_node* _Pnode, std.bq* _Plist) {
        *(std.string_map_node**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Post-order erase over a subtree: a node whose byte at offset 13 is non-zero ends the walk.
    /// The subtree at offset 8 is erased by recursion and the link at offset 0 is followed in the
    /// loop, so recursion depth grows along one side only.
    /// </summary>
    internal static unsafe void TreeErase(std.string_map* self, std.string_map_node* _Rootnode) {
        std.string_map_node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 13) == 0) {
            do {
                // Clears the offset-8 subtree first, so when the current node is freed nothing
                // below it on that side is still reachable only through it.
                TreeErase(self, *(std.string_map_node**)((nint)next + 8));
                // Reads the offset-0 link while the node is still allocated; taking it after the
                // delete would read freed memory.
                next = *(std.string_map_node**)next;
                // The pair at offset 16 is destroyed before the node memory that holds it is
                // freed.
                DestroyStringPair((std.string_map_pair*)((nint)_Rootnode + 16), 0u);
                delete((void*)_Rootnode);
                _Rootnode = next;
            } while (*(sbyte*)((nint)next + 13) == 0);
        }
    }

    /// <summary>
    /// Same empty-tree construction as the other overloads, with NewHeadNode called on self
    /// directly; the allocator argument is not read.
    /// </summary>
    internal static unsafe std.bo* TreeCtor(std.bo* self, std.string_map_allocator* allocator) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = NewHeadNode(self);
        return self;
    }

    internal static unsafe void AllocatorDestroy(std.bk* self, sbyte** _Ptr) {
    }

    /// <summary>
    /// Picks _Right's characters by the same capacity test as StringCompare and returns true only
    /// for a negative comparison, so equal strings give false and the result can order the keys of
    /// string_map.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringLess(std.basic_string* _Left, std.basic_string* _Right) {
        sbyte* data;
        uint length = (uint)(*(int*)((nint)_Right + 16));
        if (16u <= (uint)(*(int*)((nint)_Right + 20))) {
            data = *(sbyte**)_Right;
        } else {
            data = (sbyte*)_Right;
        }
        return StringCompare(_Left, 0u, (uint)(*(int*)((nint)_Left + 16)), data, length) < 0;
    }

    /// <summary>
    /// Destroys the pair at offset 16 and then frees the node; reversing the order would touch
    /// freed memory.
    /// </summary>
    internal static unsafe void TreeDestroyNode(std.string_map* self, std.string_map_node* _Newnode) {
        DestroyStringPair((std.string_map_pair*)((nint)_Newnode + 16), 0u);
        delete((void*)_Newnode);
    }

    /// <summary>
    /// Reads the int at offset 28 as the status and accepts only 200 through 206 inclusive.
    /// Example: 204 gives true, while 207 and 302 give false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSuccessStatus(CSPHTTPClientResponse* self) {
        int status = *(int*)((nint)self + 28);
        return status >= 200 && status <= 206;
    }

    /// <summary>
    /// Copies inRespData into the string at offset 4; StringAssign skips the copy if both are the
    /// same string.
    /// </summary>
    internal static unsafe void SetResponseData(CSPHTTPClientResponse* self, std.basic_string* inRespData) {
        StringAssign((std.basic_string*)((nint)self + 4), inRespData);
    }

    /// <summary>
    /// Same two-step teardown as DestroyStringStream, at 112 bytes past self, using the file stream
    /// buffer destroyer.
    /// </summary>
    internal static unsafe void DestroyFileStream(std.basic_fstream* self) {
        std.basic_fstream* ios = (std.basic_fstream*)((nint)self + 112);
        DestroyFileStreamBuffer(ios);
        BasicIosDestroy((std.basic_ios*)ios);
    }

    /// <summary>
    /// Tidies self's storage with the destroy-style flag and then takes over _Right's contents
    /// through StringTakeOver; a self-move is left untouched, since tidying first would drop the
    /// contents to be taken over.
    /// </summary>
    internal static unsafe std.basic_string* StringMoveAssign(std.basic_string* self, std.basic_string* _Right) {
        if ((nint)self != (nint)_Right) {
            StringTidy(self, true, 0u);
            StringTakeOver(self, _Right);
        }
        return self;
    }

    /// <summary>
    /// Drops the document reference only when the stored word is non-zero; a zero word is left as
    /// is.
    /// </summary>
    internal static unsafe void ReleaseDocument(Poco.XML.DocumentPtr* self) {
        uint document = (uint)(*(int*)self);
        if (document != 0u) {
            ReleaseDocumentReference(document);
        }
    }

    /// <summary>
    /// The file pointer lives at offset 80, where FileBufInit stores it; with no file attached
    /// there is nothing to lock.
    /// </summary>
    internal static unsafe void FileBufLock(std.basic_filebuf* self) {
        _iobuf* file = *(_iobuf**)((nint)self + 80);
        if (file != null) {
            _lock_file(file);
        }
    }

    /// <summary>
    /// Mirrors FileBufLock, with the same null check, so the two calls always pair up on the same
    /// file or both do nothing.
    /// </summary>
    internal static unsafe void FileBufUnlock(std.basic_filebuf* self) {
        _iobuf* file = *(_iobuf**)((nint)self + 80);
        if (file != null) {
            _unlock_file(file);
        }
    }

    /// <summary>
    /// Puts _Meta back in three stages: step back in the buffered read area, then ungetc on the
    /// file when no conversion is active, then the one-byte slot at offset 68. It returns _Meta, or
    /// 0 when _Meta is -1 and stage one succeeds, or -1 on failure.
    /// </summary>
    internal static unsafe int FileBufPutBack(std.basic_filebuf* self, int _Meta) {
        // Stage one needs a non-null read position with at least one byte before it.
        if (StreamBufReadCurrent((std.basic_streambuf*)self) != null && (nuint)(nint)StreamBufReadBegin((std.basic_streambuf*)self) < (nuint)(nint)StreamBufReadCurrent((std.basic_streambuf*)self)) {
            // -1 always matches; otherwise the preceding byte is widened as unsigned, so 0xE9
            // compares equal to _Meta 233 and not to -23.
            if (_Meta == -1 || (byte)*(sbyte*)((nint)StreamBufReadCurrent((std.basic_streambuf*)self) - 1) == _Meta) {
                StreamBufStepBack((std.basic_streambuf*)self);
                return _Meta == -1 ? 0 : _Meta;
            }
        }
        // With no file attached or _Meta equal to -1, every later stage is skipped and the result
        // is -1.
        _iobuf* file = *(_iobuf**)((nint)self + 80);
        if (file != null && _Meta != -1) {
            // ungetc is tried only when the word at offset 64 is zero, which FileBufInit sets and
            // FileBufInitCvt keeps when the facet never converts.
            if (*(int*)((nint)self + 64) == 0) {
                if (ungetc((byte)_Meta, file) != -1) {
                    return _Meta;
                }
            }
            sbyte* putBackChar = (sbyte*)((nint)self + 68);
            // If reading already happens inside the put-back slot, that slot holds an earlier
            // put-back byte, so a second one fails with -1 instead of overwriting it.
            if ((nint)StreamBufReadCurrent((std.basic_streambuf*)self) != (nint)putBackChar) {
                *putBackChar = (sbyte)_Meta;
                FileBufSetBack(self);
                return _Meta;
            }
            return -1;
        }
        return -1;
    }

    /// <summary>
    /// Sends the request on to setvbuf: mode 4 when the buffer is null and the count is 0,
    /// otherwise mode 0. On success the buffer is bound to the same file again and self is
    /// returned; with no file or a non-zero setvbuf result it returns null.
    /// </summary>
    internal static unsafe std.basic_streambuf* FileBufSetBuffer(std.basic_filebuf* self, sbyte* _Buffer, long _Count) {
        int mode;
        _iobuf* file = *(_iobuf**)((nint)self + 80);
        if (file != null) {
            if (_Buffer == null && _Count == 0L) {
                mode = 4;
            } else {
                mode = 0;
            }
            // The 64-bit count is cut down to 32 bits for setvbuf.
            if (setvbuf(file, _Buffer, mode, (uint)_Count) == 0) {
                // Re-running FileBufInit with _Openfl points the stream buffer back at the file's
                // buffer fields, which setvbuf may have changed.
                FileBufInit(self, *(_iobuf**)((nint)self + 80), std.basic_filebuf._Initfl._Openfl);
                return (std.basic_streambuf*)self;
            }
        }
        return null;
    }

    /// <summary>
    /// A facet that never converts is not kept: offset 64 stays zero, so FileBufPutBack may use
    /// ungetc. A converting facet is stored and the buffer is reset with StreamBufInit.
    /// </summary>
    internal static unsafe void FileBufInitCvt(std.basic_filebuf* self, std.locale* _Loc) {
        std.codecvt* codecvt = GetCodecvtFacet(_Loc);
        if (CodecvtAlwaysNoconv((std.codecvt_base*)codecvt)) {
            *(int*)((nint)self + 64) = 0;
        } else {
            *(std.codecvt**)((nint)self + 64) = codecvt;
            StreamBufInit((std.basic_streambuf*)self);
        }
    }

    /// <summary>
    /// Returns value unchanged; self is not read.
    /// </summary>
    internal static unsafe std.bs* PassThrough(std.bs* self, std.bs* value) {
        return value;
    }

    /// <summary>
    /// No-op when ptr is already held. Otherwise the old reference is released if non-zero, and ptr
    /// is stored without adding a reference, so the caller's reference passes to this holder.
    /// </summary>
    internal static unsafe Poco.XML.DocumentPtr* AssignDocument(Poco.XML.DocumentPtr* self, Poco.XML.Document* ptr) {
        uint current = (uint)(*(int*)self);
        if (current != (uint)ptr) {
            if (current != 0u) {
                ReleaseDocumentReference(current);
            }
            *(Poco.XML.Document**)self = ptr;
        }
        return self;
    }

    /// <summary>
    /// Resets the file buffer for _File: the byte at 76 becomes 1 only for _Openfl, and the byte at
    /// 69, which ends the put-back slot, is cleared.
    /// </summary>
    internal static unsafe void FileBufInit(std.basic_filebuf* self, _iobuf* _File, std.basic_filebuf._Initfl _Which) {
        *(sbyte*)((nint)self + 76) = (sbyte)(_Which == std.basic_filebuf._Initfl._Openfl ? 1 : 0);
        *(sbyte*)((nint)self + 69) = 0;
        StreamBufInit((std.basic_streambuf*)self);
        if (_File != null) {
            sbyte** next = (sbyte**)((nint)_File + 8);
            int* count = (int*)((nint)_File + 4);
            // Both the read and put sides get the same three fields of the file: the word at 8,
            // the word at 0 and the count at 4, so reads and writes work on the file's own buffer.
            StreamBufInit((std.basic_streambuf*)self, next, (sbyte**)_File, count, next, (sbyte**)_File, count);
        }
        *(_iobuf**)((nint)self + 80) = _File;
        *(int*)((nint)self + 72) = initialConversionState;
        *(int*)((nint)self + 64) = 0;
    }

    /// <summary>
    /// Undoes FileBufSetBack: only while the read area starts at the put-back slot, it restores the
    /// saved begin from offset 56 and end from offset 60, with the current position at the saved
    /// begin.
    /// </summary>
    internal static unsafe void FileBufResetBack(std.basic_filebuf* self) {
        if ((nint)StreamBufReadBegin((std.basic_streambuf*)self) == (nint)self + 68) {
            sbyte* savedBegin = *(sbyte**)((nint)self + 56);
            StreamBufSetRead((std.basic_streambuf*)self, savedBegin, savedBegin, *(sbyte**)((nint)self + 60));
        }
    }

    /// <summary>
    /// Switches reading to the one-byte slot from offset 68 to 69. The real read area is saved at
    /// offsets 56 and 60 only when the slot is not already in use, so a repeat call never
    /// overwrites the saved area with the slot's own addresses.
    /// </summary>
    internal static unsafe void FileBufSetBack(std.basic_filebuf* self) {
        sbyte* putBackChar = (sbyte*)((nint)self + 68);
        if ((nint)StreamBufReadBegin((std.basic_streambuf*)self) != (nint)putBackChar) {
            *(sbyte**)((nint)self + 56) = StreamBufReadBegin((std.basic_streambuf*)self);
            *(sbyte**)((nint)self + 60) = StreamBufReadEnd((std.basic_streambuf*)self);
        }
        StreamBufSetRead((std.basic_streambuf*)self, putBackChar, putBackChar, (sbyte*)((nint)self + 69));
    }

    /// <summary>
    /// Stores only the character pointer; the container argument is not read.
    /// </summary>
    internal static unsafe std.string_iterator* StringIteratorCtor(std.string_iterator* self, sbyte* _Parg, std._Container_base0* _Pstring) {
        *(sbyte**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Same two-step teardown as DestroyStringStream, at 80 bytes past self.
    /// </summary>
    internal static unsafe void DestroyInputStringStream(std.basic_istringstream* self) {
        std.basic_istringstream* ios = (std.basic_istringstream*)((nint)self + 80);
        DestroyStringStreamBuffer(ios);
        BasicIosDestroy((std.basic_ios*)ios);
    }

    /// <summary>
    /// Element count is (last − first) shifted right by 2, which gives 4-byte elements; subtraction
    /// binds tighter than the shift. Example: first 0x1000, last 0x100C gives 12 &gt;&gt; 2 = 3.
    /// </summary>
    internal static unsafe uint VectorSize(std.var_vector* self) {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
    }

    /// <summary>
    /// Copies the counter pointer at offset 0 and the object word at offset 4, then increments the
    /// shared counter, so source and copy each hold one counted reference.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Poco.JSON.Object.Ptr* SharedPtrCopy(Poco.JSON.Object.Ptr* self, Poco.JSON.Object.Ptr* ptr) {
        int* counter = *(int**)ptr;
        *(int**)self = counter;
        *(int*)((nint)self + 4) = *(int*)((nint)ptr + 4);
        InterlockedIncrement(counter);
        return self;
    }

    /// <summary>
    /// Like TreeCtor: zeroes the head and size words, then stores the head made by NewListNode with
    /// two zero arguments, leaving an empty list.
    /// </summary>
    internal static unsafe std.fc* ListCtor(std.fc* self) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = NewListNode((std.fy*)self, 0, 0);
        return self;
    }

    /// <summary>
    /// Copies the head word at offset 0 into the iterator and returns it.
    /// </summary>
    internal static unsafe std.ek* GetBegin(std.fc* self, std.ek* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// All the work happens in StringVectorTidy, which does nothing when the vector holds no
    /// buffer.
    /// </summary>
    internal static unsafe void StringVectorDestroy(std.string_vector* self) {
        StringVectorTidy(self);
    }

    /// <summary>
    /// Frees the list's head node from offset 0, matching ListCtor.
    /// </summary>
    internal static unsafe void DeleteHead(std.fk* self) {
        delete(*(void**)self);
    }

    internal static unsafe void DeleteHead(std.fl* self) {
        delete(*(void**)self);
    }

    internal static unsafe void DeleteHead(std.string_list* self) {
        delete(*(void**)self);
    }

    internal static unsafe void DeleteHead(std.fn* self) {
        delete(*(void**)self);
    }

    /// <summary>
    /// Destroys each Var in [_First, _Last) with a 4-byte stride and frees nothing; an empty range
    /// does nothing. Example: three elements at 0x100, 0x104 and 0x108 with _Last at 0x10C give
    /// three VarDestroy calls.
    /// </summary>
    internal static unsafe void DestroyVarRange(std.var_vector* self, Poco.Dynamic.Var* _First, Poco.Dynamic.Var* _Last) {
        Poco.Dynamic.Var* current = _First;
        if ((nint)_First != (nint)_Last) {
            do {
                VarDestroy(current);
                current = (Poco.Dynamic.Var*)((nint)current + 4);
            } while ((nint)current != (nint)_Last);
        }
    }

    /// <summary>
    /// Runs only when a buffer exists: orphans iterators, destroys the elements, frees the buffer,
    /// then zeroes the first, last and end words, so a second call does nothing.
    /// </summary>
    internal static unsafe void VarVectorTidy(std.var_vector* self) {
        if (*(int*)self != 0) {
            OrphanAll((std._Container_base0*)self);
            DestroyVarRange(self, *(Poco.Dynamic.Var**)self, *(Poco.Dynamic.Var**)((nint)self + 4));
            delete(*(void**)self);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    /// <summary>
    /// Copies the word at offset 0 into the iterator and returns it.
    /// </summary>
    internal static unsafe std.fr* GetBegin(std.ey* self, std.fr* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Same empty-list construction as the other ListCtor overloads; the allocator argument is not
    /// read.
    /// </summary>
    internal static unsafe std.fl* ListCtor(std.fl* self, std.fs* _Al) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = NewListNode((std.ft*)self, 0, 0);
        return self;
    }

    /// <summary>
    /// Equal when both iterators hold the same node address.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.fi* self, std.fi* _Right) {
        return *(int*)self == *(int*)_Right;
    }

    internal static unsafe std.fw* GetBegin(std.fc* self, std.fw* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Same empty-list construction; the allocator argument is not read.
    /// </summary>
    internal static unsafe std.string_list* ListCtor(std.string_list* self, std.fx* _Al) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = NewListNode((std.fy*)self, 0, 0);
        return self;
    }

    /// <summary>
    /// Copies the var map's word at offset 0 into the iterator and returns it.
    /// </summary>
    internal static unsafe std.var_map_iterator* GetBegin(std.var_map* self, std.var_map_iterator* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Same empty-list construction, with NewListNode called on the list as std.gi.
    /// </summary>
    internal static unsafe std.fn* ListCtor(std.fn* self, std.gh* _Al) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = NewListNode((std.gi*)self, 0, 0);
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.ek* self, std.ek* _Right) {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Same shape as VarVectorTidy, but elements are destroyed by DestroyStringRange with a 24-byte
    /// stride.
    /// </summary>
    internal static unsafe void StringVectorTidy(std.string_vector* self) {
        if (*(int*)self != 0) {
            OrphanAll((std._Container_base0*)self);
            DestroyStringRange(self, *(std.basic_string**)self, *(std.basic_string**)((nint)self + 4));
            delete(*(void**)self);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.em* self, std.em* _Right) {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Frees the node memory only; nothing stored inside it is destroyed.
    /// </summary>
    internal static unsafe void FreeNode(std.ft* self, std.fv* _Pnode) {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// The string at offset 8 of the node is tidied first, then the node itself is freed.
    /// </summary>
    internal static unsafe void DestroyStringNode(std.string_list* self, std.string_list_node* _Pnode) {
        StringTidy((std.basic_string*)((nint)_Pnode + 8), true, 0u);
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Memory only; use DestroyStringNode when the stored string must be released as well.
    /// </summary>
    internal static unsafe void FreeNode(std.fy* self, std.string_list_node* _Pnode) {
        delete((void*)_Pnode);
    }

    internal static unsafe void FreeNode(std.gi* self, std.gm* _Pnode) {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Stores only the node pointer; the list argument is not read.
    /// </summary>
    internal static unsafe std.el* IteratorCtor(std.el* self, std.string_list_node* _Pnode, std.ga* _Plist) {
        *(std.string_list_node**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Tidies each string in [_First, _Last) with a 24-byte stride, matching the string layout of
    /// 16 data bytes plus the length and capacity words; the strings' own slots are not freed.
    /// </summary>
    internal static unsafe void DestroyStringRange(std.string_vector* self, std.basic_string* _First, std.basic_string* _Last) {
        std.basic_string* current = _First;
        if ((nint)_First != (nint)_Last) {
            do {
                StringTidy(current, true, 0u);
                current = (std.basic_string*)((nint)current + 24);
            } while ((nint)current != (nint)_Last);
        }
    }

    /// <summary>
    /// Stores only the node pointer.
    /// </summary>
    internal static unsafe std.ej* IteratorCtor(std.ej* self, std.fv* _Pnode, std.fu* _Plist) {
        *(std.fv**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Stores only the node pointer.
    /// </summary>
    internal static unsafe std.en* IteratorCtor(std.en* self, std.gm* _Pnode, std.gn* _Plist) {
        *(std.gm**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Stores only the node pointer.
    /// </summary>
    internal static unsafe std.gk* IteratorCtor(std.gk* self, std.var_map_node* _Pnode, std.gl* _Plist) {
        *(std.var_map_node**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Destroys the string-to-Var pair at offset 16 before freeing the node.
    /// </summary>
    internal static unsafe void TreeDestroyNode(std.var_map* self, std.var_map_node* _Newnode) {
        DestroyStringVarPair((std.var_map_pair*)((nint)_Newnode + 16));
        delete((void*)_Newnode);
    }

    /// <summary>
    /// Queues UninitializeAtExit on the managed exit list through _atexit_m.
    /// </summary>
    internal static unsafe void RegisterExitHandler() {
        _atexit_m(&UninitializeAtExit);
    }

    /// <summary>
    /// Shuts down SSL through ShutdownSsl and ignores its result.
    /// </summary>
    internal static void Uninitialize() {
        ShutdownSsl();
    }

    /// <summary>
    /// A null string is ignored; anything else must have come from AllocateMemory, such as a
    /// CopyAndAllocStr result.
    /// </summary>
    internal static unsafe void FreeString(sbyte* str) {
        if (str != null) {
            FreeMemory((void*)str);
        }
    }

    /// <summary>
    /// Frees each of the numOfStrings entries and then the array itself, all through FreeMemory.
    /// Example: a count of 2 frees list[0], list[1] and the array; a count of 0 frees only the
    /// array; a null list does nothing.
    /// </summary>
    internal static unsafe void FreeStringList(sbyte** list, uint numOfStrings) {
        if (list != null) {
            uint index = 0u;
            if (0u < numOfStrings) {
                do {
                    FreeMemory(list[index]);
                    index = index + 1u;
                } while (index < numOfStrings);
            }
            FreeMemory((void*)list);
        }
    }

    internal static unsafe void FreeConnectionList(SSCMIPConnectionDetails** connections, uint numOfConnections) {
        if (connections != null) {
            uint index = 0u;
            if (0u < numOfConnections) {
                do {
                    sbyte* text;
                    SSCMIPConnectionDetails* connection = connections[index];
                    text = *(sbyte**)connection;
                    if (text != null) {
                        FreeMemory((void*)text);
                    }
                    delete((void*)connection);
                    index = index + 1u;
                } while (index < numOfConnections);
            }
            FreeMemory((void*)connections);
        }
    }

    /// <summary>
    /// Frees the five optional string fields at offsets 0, 4, 8, 12 and 16, each only if non-null,
    /// then the record with delete; the fields are independent, so their order does not matter. A
    /// null issue does nothing.
    /// </summary>
    internal static unsafe void FreeIssue(SSCMIPIssue* issue) {
        if (issue != null) {
            sbyte* thirdField, secondField, fourthField, fifthField;
            sbyte* firstField = *(sbyte**)issue;
            if (firstField != null) {
                FreeMemory((void*)firstField);
            }
            fifthField = *(sbyte**)((nint)issue + 16);
            if (fifthField != null) {
                FreeMemory((void*)fifthField);
            }
            fourthField = *(sbyte**)((nint)issue + 12);
            if (fourthField != null) {
                FreeMemory((void*)fourthField);
            }
            secondField = *(sbyte**)((nint)issue + 4);
            if (secondField != null) {
                FreeMemory((void*)secondField);
            }
            thirdField = *(sbyte**)((nint)issue + 8);
            if (thirdField != null) {
                FreeMemory((void*)thirdField);
            }
            delete((void*)issue);
        }
    }

    /// <summary>
    /// Null entries are skipped rather than passed on, then the array itself is freed with
    /// FreeMemory.
    /// </summary>
    internal static unsafe void FreeIssueList(SSCMIPIssue** issues, uint numOfIssues) {
        if (issues != null) {
            uint index = 0u;
            if (0u < numOfIssues) {
                do {
                    SSCMIPIssue* issue = issues[index];
                    if (issue != null) {
                        FreeIssue(issue);
                    }
                    index = index + 1u;
                } while (index < numOfIssues);
            }
            FreeMemory((void*)issues);
        }
    }

    /// <summary>
    /// Same pattern as FreeConnectionList with three string fields at offsets 0, 4 and 8 per
    /// record, each freed only if non-null, then the record with delete and the array with
    /// FreeMemory.
    /// </summary>
    internal static unsafe void FreeFailedAttachmentList(SSCMIPFailedIssueAttachment** failedAttachments, uint numOfFailedAttachments) {
        if (failedAttachments != null) {
            SSCMIPFailedIssueAttachment* attachment;
            uint index = 0u;
            if (0u < numOfFailedAttachments) {
                do {
                    attachment = failedAttachments[index];
                    sbyte* firstField, thirdField;
                    sbyte* secondField = *(sbyte**)((nint)attachment + 4);
                    if (secondField != null) {
                        FreeMemory((void*)secondField);
                    }
                    thirdField = *(sbyte**)((nint)attachment + 8);
                    if (thirdField != null) {
                        FreeMemory((void*)thirdField);
                    }
                    firstField = *(sbyte**)attachment;
                    if (firstField != null) {
                        FreeMemory((void*)firstField);
                    }
                    delete((void*)attachment);
                    index = index + 1u;
                } while (index < numOfFailedAttachments);
            }
            FreeMemory((void*)failedAttachments);
        }
    }

    /// <summary>
    /// Makes a heap copy of a C string sized to include the terminator. Example: "" gives size 1
    /// and "abc" gives size 4; the result goes back through FreeString.
    /// </summary>
    internal static unsafe sbyte* CopyAndAllocStr(sbyte* pStr) {
        sbyte* end = pStr;
        if (*pStr != 0) {
            do {
                end = (sbyte*)((nint)end + 1);
            } while (*end != 0);
        }
        sbyte* copy;
        // The +1 leaves room for the terminator that strcpy_s writes.
        int size = (int)((nint)end - (nint)pStr + 1);
        copy = (sbyte*)AllocateMemory((uint)size);
        strcpy_s(copy, (uint)size, pStr);
        return copy;
    }

    /// <summary>
    /// Frees the head node from offset 0.
    /// </summary>
    internal static unsafe void DeleteHead(std.gf* self) {
        delete(*(void**)self);
    }

    /// <summary>
    /// Equal when both iterators hold the same node address.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.go* self, std.go* _Right) {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Same empty-tree construction, for the string-to-Var map.
    /// </summary>
    internal static unsafe std.var_map* TreeCtor(std.var_map* self, std.string_less* _Parg, std.var_map_allocator* _Al) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = NewHeadNode((std.gs*)self);
        return self;
    }

    /// <summary>
    /// Frees the node memory only.
    /// </summary>
    internal static unsafe void FreeNode(std.gs* self, std.var_map_node* _Pnode) {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Same post-order walk as the string_map TreeErase: the offset-8 subtree by recursion, the
    /// offset-0 link taken before the free, and the walk ending at a node whose byte at 13 is
    /// non-zero. Pairs are destroyed with DestroyStringVarPair.
    /// </summary>
    internal static unsafe void TreeErase(std.var_map* self, std.var_map_node* _Rootnode) {
        std.var_map_node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 13) == 0) {
            do {
                TreeErase(self, *(std.var_map_node**)((nint)next + 8));
                next = *(std.var_map_node**)next;
                DestroyStringVarPair((std.var_map_pair*)((nint)_Rootnode + 16));
                delete((void*)_Rootnode);
                _Rootnode = next;
            } while (*(sbyte*)((nint)next + 13) == 0);
        }
    }

    /// <summary>
    /// Returns true when __native_dllmain_reason is uint.MaxValue, which is tested first, or any
    /// value other than 0 and 1; it is false only while the reason is 0 or 1. Example: 2 gives
    /// true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSafeToLoad() {
        if (__native_dllmain_reason == uint.MaxValue) {
            return true;
        }
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    /// <summary>
    /// Keeps both failures: innerException is the one that stopped loading, nestedException the one
    /// raised while cleaning up.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(System.Exception innerException, System.Exception nestedException) {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Message-only overload; nothing is wrapped.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage) {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// InitializeLanguageSupport uses this overload with the message read back from its handle.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException) {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// InitializeUninitializer registers OnDomainUnload here.
    /// </summary>
    internal static void RegisterModuleUninitializer(System.EventHandler handler) {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Reads the native GUID fields in place: a uint at 0, ushorts at 4 and 6, then single bytes at
    /// 8 through 15, 16 bytes in all.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Guid ToGuid(_GUID* guid) {
        return new System.Guid(*(uint*)guid, *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe int DefaultDomainCallback(void* cookie) {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [System.Security.SecuritySafeCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsNativeInit() {
        return HasPerProcessInitializers() && !perProcessInitialized || HasNativeInitializers() && !nativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized;
    }

    /// <summary>
    /// Uninitialization is needed exactly when the default domain was entered.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsUninitialization() {
        return defaultDomainEntered;
    }

    /// <summary>
    /// Clearing this makes OnDomainUnload skip its work until the flag is set again.
    /// </summary>
    internal static void ResetInitialized() {
        isInitialized = 0;
    }

    /// <summary>
    /// Clearing this lets the next OnDomainUnload pass its Interlocked.Exchange check again.
    /// </summary>
    internal static void ResetUninitialized() {
        isUninitialized = 0;
    }

    internal static void ResetIsDefaultDomain() {
        isDefaultDomain = false;
    }

    internal static void ResetPerProcessProgress() {
        perProcessProgress = CrtImplementationDetails.Progress.State.Uninitialized;
    }

    internal static void ResetNativeProgress() {
        nativeProgress = CrtImplementationDetails.Progress.State.Uninitialized;
    }

    internal static void ResetPerAppDomainProgress() {
        perAppDomainProgress = CrtImplementationDetails.Progress.State.Uninitialized;
    }

    internal static void ResetVtableProgress() {
        vtableProgress = CrtImplementationDetails.Progress.State.Uninitialized;
    }

    /// <summary>
    /// The message is stored first, so if RunInDefaultDomain throws, the text
    /// InitializeLanguageSupport reads back from this handle names this stage.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* self) {
        GcHandleSet((gcroot*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        RunInDefaultDomain();
    }

    /// <summary>
    /// Same pattern: the message is set first, then OnDomainUnload is registered with the module
    /// uninitializer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* self) {
        GcHandleSet((gcroot*)self, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new System.EventHandler(OnDomainUnload));
    }

    /// <summary>
    /// Runs the per-domain exit callbacks; OnDomainUnload and CleanupAfterFailure call this before
    /// any default-domain teardown.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static void RunAppExitCallbacks() {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks first, then clears per-process state. _cexit runs only when native
    /// startup happened here, and then startup state returns to uninitialized. Afterwards
    /// NeedsNativeInit can report true again. Returns 0.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe int ExitDefaultDomain(void* cookie) {
        _exit_callback();
        perProcessInitialized = false;
        if (nativeStartedHere) {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            nativeStartedHere = false;
        }
        nativeInitialized = false;
        return 0;
    }

    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    internal static void OnDomainUnload(object source, System.EventArgs arguments) {
        if (isInitialized != 0 && System.Threading.Interlocked.Exchange(ref isUninitialized, 1) == 0) {
            bool isLastDomain = System.Threading.Interlocked.Decrement(ref domainCount) == 0;
            RunAppExitCallbacks();
            if (isLastDomain) {
                UninitializeDefaultDomain();
            }
        }
    }

    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void CleanupAfterFailure(CrtImplementationDetails.LanguageSupport* self, System.Exception innerException) {
        try {
            bool isLastDomain = System.Threading.Interlocked.Decrement(ref domainCount) == 0;
            RunAppExitCallbacks();
            if (isLastDomain) {
                UninitializeDefaultDomain();
            }
        } catch (System.Exception nestedException) {
            ThrowNestedModuleLoadException(innerException, nestedException);
        } catch {
            // Non-Exception throws end up here and are wrapped with a null nested exception.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Builds the handle that LanguageSupport uses to hold its current failure message.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* LanguageSupportCtor(CrtImplementationDetails.LanguageSupport* self) {
        GcHandleCtor((gcroot*)self);
        return self;
    }

    /// <summary>
    /// Frees the message handle made by LanguageSupportCtor.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void LanguageSupportDestroy(CrtImplementationDetails.LanguageSupport* self) {
        GcHandleDestroy((gcroot*)self);
    }

    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* self) {
        bool counted = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try {
            // This default message stands until a later stage replaces it through GcHandleSet.
            GcHandleSet((gcroot*)self, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try {
            } finally {
                // Done in the finally of an empty try under PrepareConstrainedRegions, so the
                // increment and the counted flag are not separated by an asynchronous abort, and
                // CleanupAfterFailure runs only when the increment did.
                System.Threading.Interlocked.Increment(ref domainCount);
                counted = true;
            }
            InitializeStages(self);
        } catch (System.Exception exception) {
            if (counted) {
                CleanupAfterFailure(self, exception);
            }
            ThrowModuleLoadException(GcHandleGet((gcroot*)self), exception);
        } catch {
            if (counted) {
                CleanupAfterFailure(self, null);
            }
            ThrowModuleLoadException(GcHandleGet((gcroot*)self), null);
        }
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe gcroot* GcHandleCtor(gcroot* self) {
        System.IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(void**)self = handle.ToPointer();
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void GcHandleDestroy(gcroot* self) {
        nint pointer = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe gcroot* GcHandleSet(gcroot* self, string value) {
        nint pointer = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Casts the target to string; the only targets set in this class are the message strings.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe string GcHandleGet(gcroot* self) {
        nint pointer = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (string)handle.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe System.ValueType GetLockHandle() {
        if (lockHandle != null) {
            nint pointer = new System.IntPtr(lockHandle);
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        }
        return null;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void SetLockObject(object value) {
        lockHandle = null;
        AllocateLockHandle(value);
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool LockExists() {
        return GetLockObject() != null;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void AddLockRef() {
        if (!LockExists()) {
            SetLockObject(new object());
            lockRefCount = 0;
        }
        lockRefCount = lockRefCount + 1;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void ReleaseLockRef() {
        lockRefCount = lockRefCount - 1;
        if (lockRefCount == 0) {
            FreeLockHandle();
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void EnterLock() {
        System.Threading.Monitor.Enter(GetLockObject());
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ExitLock() {
        System.Threading.Monitor.Exit(GetLockObject());
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterLock() {
        bool entered = false;
        if (LockExists()) {
            EnterLock();
            entered = true;
        }
        return entered;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitLock() {
        // Returns false when no lock exists; otherwise exits the monitor and returns true.
        bool exited = false;
        if (LockExists()) {
            ExitLock();
            exited = true;
        }
        return exited;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool InitializeLock() {
        AddLockRef();
        return LockExists();
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void TerminateLock() {
        ReleaseLockRef();
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe int _initatexit_m() {
        int result = 0;
        if (InitializeLock()) {
            System.IntPtr table = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_m = (delegate*<void>*)EncodePointer(table.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32u;
            result = 1;
        }
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe int _initatexit_app_domain() {
        if (InitializeLock()) {
            System.IntPtr table = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(table.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    /// <summary>
    /// Pops nodes off the global _Fac_head list one at a time, advancing the head before destroying
    /// and deleting the popped node, so the next link is read while the node is still allocated; an
    /// empty list does nothing.
    /// </summary>
    internal static unsafe void TidyFacets(std._Fac_tidy_reg_t* self) {
        if (_Fac_head != null) {
            do {
                std._Fac_node* node = _Fac_head;
                _Fac_head = *(std._Fac_node**)_Fac_head;
                FacetNodeDestroy(node);
                delete((void*)node);
            } while (_Fac_head != null);
        }
    }

    /// <summary>
    /// Queues TidyFacetsAtExit on the managed exit list through _atexit_m.
    /// </summary>
    internal static unsafe void RegisterFacetExitHandler() {
        _atexit_m(&TidyFacetsAtExit);
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle CurrentModuleHandle() {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken) {
        System.IntPtr functionPointer;
        System.RuntimeMethodHandle methodHandle;
        System.ModuleHandle moduleHandle = CurrentModuleHandle();
        // The token is the pointer value cut down to an int; a value that is not a method token of
        // this module makes ResolveMethodHandle throw.
        methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
