// The module's own start and stop: what a loaded mixed module runs first, and the exit tables
// that it runs when the domain or the process ends.
internal partial class Module1 {
    // The per-process part is initialized.
    internal static bool perProcessInitialized;

    // The default domain has been entered.
    internal static bool defaultDomainEntered;

    // The native part is initialized.
    internal static bool nativeInitialized;

    // The native part was started by this module.
    internal static bool nativeStartedHere;

    // The count of domains that have loaded the module.
    internal static int domainCount;

    // The process exit table: its capacity, and its encoded begin and end. The pointers are void*:
    // the 32-bit Mono cannot resolve a field whose type is a function pointer.
    internal static uint __exit_list_size;

    internal static unsafe void* __onexitbegin_m;

    internal static unsafe void* __onexitend_m;

    // The head of the facet list that TidyFacets frees.
    internal static unsafe std._Fac_node* _Fac_head;

    // The file buffer's initial conversion state.
    internal static int initialConversionState;

    internal static __enative_startup_state __native_startup_state;

    internal static uint __native_dllmain_reason = uint.MaxValue;

    /// <summary>
    /// The per-process initializers, by metadata token, in the order that they run.
    /// </summary>
    internal static readonly int[] perProcessInitializers = { new System.Action(RegisterExitHandler).Method.MetadataToken, new System.Action(RegisterFacetExitHandler).Method.MetadataToken };

    /// <summary>
    /// Loading the module starts it: the first use of any member runs this once.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    static unsafe Module1() {
        CrtImplementationDetails.LanguageSupport languageSupport;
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
    internal static unsafe void InitializeStages(CrtImplementationDetails.LanguageSupport* self) {
        ResetInitialized();
        ResetUninitialized();
        ResetIsDefaultDomain();
        ResetVtableProgress();
        ResetNativeProgress();
        ResetPerProcessProgress();
        ResetPerAppDomainProgress();
        isDefaultDomain = System.AppDomain.CurrentDomain.IsDefaultAppDomain();
        if (isDefaultDomain) {
            defaultDomainEntered = true;
        }
        GcHandleSet((gcroot*)self, "The C++ module failed to load during vtable initialization.\n");
        vtableProgress = CrtImplementationDetails.Progress.State.Started;
        vtableProgress = CrtImplementationDetails.Progress.State.Completed;
        if (isDefaultDomain) {
            GcHandleSet((gcroot*)self, "The C++ module failed to load during native initialization.\n");
            nativeProgress = CrtImplementationDetails.Progress.State.Started;
            if (!IsSafeToLoad() || __native_startup_state == __enative_startup_state.__initializing) {
                ThrowModuleLoadException(GcHandleGet((gcroot*)self));
            }
            if (__native_startup_state == __enative_startup_state.__uninitialized) {
                __native_startup_state = __enative_startup_state.__initializing;
                __native_startup_state = __enative_startup_state.__initialized;
                nativeStartedHere = true;
            }
            nativeInitialized = true;
            nativeProgress = CrtImplementationDetails.Progress.State.Completed;
            GcHandleSet((gcroot*)self, "The C++ module failed to load during process initialization.\n");
            perProcessProgress = CrtImplementationDetails.Progress.State.Started;
            _initatexit_m();
            foreach (int token in perProcessInitializers) {
                ((delegate*<void>)ResolveMethodPointer((delegate*<void*>)token))();
            }
            perProcessInitialized = true;
            perProcessProgress = CrtImplementationDetails.Progress.State.Completed;
        } else if (NeedsNativeInit()) {
            InitializeDefaultAppDomain(self);
        }
        GcHandleSet((gcroot*)self, "The C++ module failed to load during appdomain initialization.\n");
        perAppDomainProgress = CrtImplementationDetails.Progress.State.Started;
        _initatexit_app_domain();
        perAppDomainProgress = CrtImplementationDetails.Progress.State.Completed;
        isInitialized = 1;
        InitializeUninitializer(self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasPerProcessInitializers() {
        return perProcessInitializers.Length != 0;
    }

    /// <summary>
    /// The native part of this module has no initializers of its own.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasNativeInitializers() {
        return false;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void RunInDefaultDomain() {
        DefaultDomainCallback(null);
    }

    [System.Security.SecurityCritical]
    internal static unsafe void UninitializeDefaultDomain() {
        if (defaultDomainEntered) {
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
            void** begin = (void**)DecodePointer(__onexitbegin_m);
            void** end = (void**)DecodePointer(__onexitend_m);
            if (__onexitbegin_m != null) {
                uint count = (uint)(end - begin);
                if (count == __exit_list_size) {
                    begin = (void**)System.Runtime.InteropServices.Marshal.ReAllocHGlobal((System.IntPtr)begin, (System.IntPtr)(__exit_list_size * 2u * 4u)).ToPointer();
                    __exit_list_size = __exit_list_size * 2u;
                    end = begin + count;
                    __onexitbegin_m = EncodePointer(begin);
                }
                *end = EncodePointer(func);
                __onexitend_m = EncodePointer(end + 1);
                result = 0;
            }
        } finally {
            TryExitLock();
        }
        return result;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void _exit_callback() {
        RunExitTable(ref __onexitbegin_m, ref __onexitend_m, ref __exit_list_size);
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

    internal static void UninitializeAtExit() {
        Uninitialize();
    }

    internal static unsafe void TidyFacetsAtExit() {
        TidyFacets(null);
    }

    /// <summary>
    /// A facet-list node lets go of its facet: the facet's count at 4 goes down by one, and the
    /// facet is deleted when that leaves 0.
    /// </summary>
    internal static unsafe void FacetNodeDestroy(std._Fac_node* self) {
        void* facet = *(void**)((nint)self + 4);
        if (InterlockedDecrement((int*)((nint)facet + 4)) == 0) {
            delete(facet);
        }
    }

    [System.Security.SecurityCritical]
    internal static unsafe void AllocateLockHandle(object value) {
        lockHandle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(value)).ToPointer();
    }

    [System.Security.SecurityCritical]
    internal static object GetLockObject() {
        System.ValueType handle = GetLockHandle();
        if (handle == null) {
            return null;
        }
        return ((System.Runtime.InteropServices.GCHandle)handle).Target;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void FreeLockHandle() {
        System.ValueType handle = GetLockHandle();
        if (handle != null) {
            ((System.Runtime.InteropServices.GCHandle)handle).Free();
            lockHandle = null;
        }
    }
}
