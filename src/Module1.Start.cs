// The module's own start and stop: what a loaded mixed module runs first, and the exit tables
// that it runs when the domain or the process ends.
internal partial class Module1 {
    // The per-process part is initialized.
    internal static bool xn;

    // The default domain has been entered.
    internal static bool xo;

    // The native part is initialized.
    internal static bool xp;

    // The native part was started by this module.
    internal static bool xt;

    // The count of domains that have loaded the module.
    internal static int xq;

    // The process exit table: its capacity, and its encoded begin and end. The pointers are void*:
    // the 32-bit Mono cannot resolve a field whose type is a function pointer.
    internal static uint xx;

    internal static unsafe void* xy;

    internal static unsafe void* xz;

    // The head of the facet list that TidyFacets frees.
    internal static unsafe std._Fac_node* ye;

    // The file buffer's initial conversion state.
    internal static int nv;

    internal static __enative_startup_state __native_startup_state;

    internal static uint __native_dllmain_reason = uint.MaxValue;

    /// <summary>
    /// The per-process initializers, by metadata token, in the order that they run.
    /// </summary>
    internal static readonly int[] xr = { new System.Action(RegisterExitHandler).Method.MetadataToken, new System.Action(RegisterFacetExitHandler).Method.MetadataToken };

    /// <summary>
    /// Loading the module starts it: the first use of any member runs this once.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    static unsafe Module1() {
        b.LanguageSupport languageSupport;
        LanguageSupportCtor(&languageSupport);
        try {
            InitializeLanguageSupport(&languageSupport);
        } finally {
            LanguageSupportDestroy(&languageSupport);
        }
    }

    /// <summary>
    /// The stages of the start, each storing the message that its failure reports before it runs.
    /// The native and per-process stages run in the default domain only; another domain asks the
    /// default domain to run them when they have not run yet.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void amf(b.LanguageSupport* self) {
        ResetInitialized();
        ResetUninitialized();
        ResetInitializedFlag();
        ResetFirstProgressState();
        ResetSecondProgressState();
        ResetThirdProgressState();
        ResetFourthProgressState();
        initializedFlag = System.AppDomain.CurrentDomain.IsDefaultAppDomain();
        if (initializedFlag) {
            xo = true;
        }
        GcHandleSet((hm*)self, "The C++ module failed to load during vtable initialization.\n");
        firstProgressState = b.Progress.State.Started;
        firstProgressState = b.Progress.State.Completed;
        if (initializedFlag) {
            GcHandleSet((hm*)self, "The C++ module failed to load during native initialization.\n");
            secondProgressState = b.Progress.State.Started;
            if (!IsSafeToLoad() || __native_startup_state == __enative_startup_state.__initializing) {
                ThrowModuleLoadException(GcHandleGet((hm*)self));
            }
            if (__native_startup_state == __enative_startup_state.__uninitialized) {
                __native_startup_state = __enative_startup_state.__initializing;
                __native_startup_state = __enative_startup_state.__initialized;
                xt = true;
            }
            xp = true;
            secondProgressState = b.Progress.State.Completed;
            GcHandleSet((hm*)self, "The C++ module failed to load during process initialization.\n");
            thirdProgressState = b.Progress.State.Started;
            _initatexit_m();
            foreach (int token in xr) {
                ((delegate*<void>)ResolveMethodPointer((delegate*<void*>)token))();
            }
            xn = true;
            thirdProgressState = b.Progress.State.Completed;
        } else if (NeedsNativeInit()) {
            InitializeDefaultAppDomain(self);
        }
        GcHandleSet((hm*)self, "The C++ module failed to load during appdomain initialization.\n");
        fourthProgressState = b.Progress.State.Started;
        _initatexit_app_domain();
        fourthProgressState = b.Progress.State.Completed;
        isInitialized = 1;
        InitializeUninitializer(self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool aln() {
        return xr.Length != 0;
    }

    /// <summary>
    /// The native part of this module has no initializers of its own.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool alo() {
        return false;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void alr() {
        DefaultDomainCallback(null);
    }

    [System.Security.SecurityCritical]
    internal static unsafe void ami() {
        if (xo) {
            ExitDefaultDomain(null);
        }
    }

    /// <summary>
    /// Appends the encoded function to the process exit table, doubling the table when it is full.
    /// Returns -1 when there is no table to append to: its field is null before the table is made
    /// and after it has run, and a null is not encoded, so the field is tested, not its decoding.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe int _atexit_m(delegate*<void> func) {
        int result = -1;
        TryEnterLock();
        try {
            void** begin = (void**)DecodePointer(xy);
            void** end = (void**)DecodePointer(xz);
            if (xy != null) {
                uint count = (uint)(end - begin);
                if (count == xx) {
                    begin = (void**)System.Runtime.InteropServices.Marshal.ReAllocHGlobal((System.IntPtr)begin, (System.IntPtr)(xx * 2u * 4u)).ToPointer();
                    xx = xx * 2u;
                    end = begin + count;
                    xy = EncodePointer(begin);
                }
                *end = EncodePointer(func);
                xz = EncodePointer(end + 1);
                result = 0;
            }
        } finally {
            TryExitLock();
        }
        return result;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void _exit_callback() {
        RunExitTable(ref xy, ref xz, ref xx);
    }

    [System.Security.SecurityCritical]
    internal static unsafe void _app_exit_callback() {
        RunExitTable(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
    }

    /// <summary>
    /// Runs an exit table from its last entry to its first, decoding each, then frees it, clears
    /// its pointers and size and lets go of the lock, even when an entry throws. A table that is
    /// not there is left alone. The entries are read as void*: this runtime cannot size a
    /// function-pointer element.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe void RunExitTable(ref void* encodedBegin, ref void* encodedEnd, ref uint size) {
        if (size != 0u) {
            void** begin = (void**)DecodePointer(encodedBegin);
            void** end = (void**)DecodePointer(encodedEnd);
            try {
                while (end > begin) {
                    end = end - 1;
                    ((delegate*<void>)DecodePointer(*end))();
                }
            } finally {
                System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)begin);
                encodedBegin = null;
                encodedEnd = null;
                size = 0u;
                TerminateLock();
            }
        }
    }

    internal static void ako() {
        Uninitialize();
    }

    internal static unsafe void anl() {
        TidyFacets(null);
    }

    /// <summary>
    /// A facet-list node lets go of its facet: the facet's count at 4 goes down by one, and the
    /// facet is deleted when that leaves 0.
    /// </summary>
    internal static unsafe void ani(std._Fac_node* self) {
        void* facet = *(void**)((nint)self + 4);
        if (InterlockedDecrement((int*)((nint)facet + 4)) == 0) {
            delete(facet);
        }
    }

    [System.Security.SecurityCritical]
    internal static unsafe void amv(object value) {
        lockHandle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(value)).ToPointer();
    }

    [System.Security.SecurityCritical]
    internal static object amw() {
        System.ValueType handle = GetLockHandle();
        if (handle == null) {
            return null;
        }
        return ((System.Runtime.InteropServices.GCHandle)handle).Target;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void amx() {
        System.ValueType handle = GetLockHandle();
        if (handle != null) {
            ((System.Runtime.InteropServices.GCHandle)handle).Free();
            lockHandle = null;
        }
    }
}
