/*
 * Checks how the module starts and stops in a managed domain. First use completes every start
 * stage and records two exit handlers in a table of encoded pointers. Domain unload runs the
 * handlers newest first, clears the tables and counters, and a later start works again. A failed
 * start reports its stage, and a failing clean-up keeps both exceptions. Probe records whether the
 * facets still exist when it runs, which shows handler order; Thrower makes a handler fail.
 * Standard error is redirected with dup and dup2, so the shutdown message can be read from a file.
 */
using Xunit;

public unsafe class StartTests {
    private static int probeRuns;
    private static bool facetsLeftAtProbe;

    private static void Probe() {
        probeRuns = probeRuns + 1;
        // Facets still present here means Probe ran before the facet tidy handler, the
        // newest-first order asserted later.
        facetsLeftAtProbe = Module1._Fac_head != null;
    }

    private static void Thrower() {
        throw new System.InvalidOperationException("exit handler");
    }

    [System.Runtime.InteropServices.DllImport("libc")]
    private static extern int dup(int fd);

    [System.Runtime.InteropServices.DllImport("libc")]
    private static extern int dup2(int fd, int target);

    [Fact]
    public void FirstUseStartsTheModule() {
        // The raw offsets used throughout the tests assume four-byte pointers.
        Assert.Equal(4, System.IntPtr.Size);
        Assert.Equal(1, Module1.isInitialized);
        Assert.Equal(CrtImplementationDetails.Progress.State.Completed, Module1.vtableProgress);
        Assert.Equal(CrtImplementationDetails.Progress.State.Completed, Module1.nativeProgress);
        Assert.Equal(CrtImplementationDetails.Progress.State.Completed, Module1.perProcessProgress);
        Assert.Equal(CrtImplementationDetails.Progress.State.Completed, Module1.perAppDomainProgress);
        Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
        Assert.Equal(1, Module1.domainCount);
        Assert.True(Module1.perProcessInitialized && Module1.defaultDomainEntered && Module1.nativeInitialized && Module1.nativeStartedHere);

        // The table's begin and end are stored encoded, so they are decoded before use; the table
        // holds two entries.
        void** begin = (void**)Module1.DecodePointer(Module1.__onexitbegin_m);
        void** end = (void**)Module1.DecodePointer(Module1.__onexitend_m);
        Assert.Equal(2, (int)(end - begin));
        // The stored value differs from the decoded one, showing the pointer really is encoded.
        Assert.NotEqual((nint)begin, (nint)Module1.__onexitbegin_m);
        // The uninitializer is recorded first and the facet tidy second, so running newest first
        // tidies the facets before uninitializing.
        Assert.Equal((nint)(delegate*<void>)&Module1.UninitializeAtExit, (nint)Module1.DecodePointer(begin[0]));
        Assert.Equal((nint)(delegate*<void>)&Module1.TidyFacetsAtExit, (nint)Module1.DecodePointer(begin[1]));
        Assert.NotEqual((nint)Module1.DecodePointer(begin[0]), (nint)begin[0]);
    }

    [Fact]
    public void TheEndOfTheDomainRunsTheExitHandlersNewestFirst() {
        std.locale locale;
        // Getting the facet makes sure one exists for the unload to tidy.
        Module1.GetCodecvtFacet(&locale);
        int live = Native.StandInLiveBlocks();
        // Returns 0 on success; Probe becomes the newest handler.
        Assert.Equal(0, Module1._atexit_m(&Probe));
        string log = System.IO.Path.GetTempFileName();
        // Standard error is duplicated so it can be restored once the unload has written into the
        // capture file.
        int savedError = dup(2);
        using (System.IO.FileStream capture = System.IO.File.OpenWrite(log)) {
            dup2((int)capture.SafeFileHandle.DangerousGetHandle(), 2);
            Module1.OnDomainUnload(null, System.EventArgs.Empty);
            dup2(savedError, 2);
        }

        Assert.Equal(1, probeRuns);
        Assert.True(facetsLeftAtProbe);
        Assert.True(Module1._Fac_head == null);
        // The two blocks that came with the facet are freed by its tidy handler.
        Assert.Equal(live - 2, Native.StandInLiveBlocks());
        Assert.Equal("SSL layer shut down\n", System.IO.File.ReadAllText(log));
        Assert.True(Module1.__onexitbegin_m == null && Module1.__onexitend_m == null && Module1.__onexitbegin_app_domain == null);
        Assert.Equal(0u, Module1.__exit_list_size);
        Assert.True(Module1.lockHandle == null);
        Assert.Equal(0, Module1.domainCount);
        Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
        // Once the table is gone, registering a handler returns -1.
        Assert.Equal(-1, Module1._atexit_m(&Probe));

        // Loading the module again starts it again, as the first use did.
        CrtImplementationDetails.LanguageSupport support;
        // Running the language-support start by hand makes the module count one domain and read as
        // initialized again.
        Module1.LanguageSupportCtor(&support);
        Module1.InitializeLanguageSupport(&support);
        Module1.LanguageSupportDestroy(&support);
        Assert.Equal(1, Module1.domainCount);
        Assert.Equal(1, Module1.isInitialized);
    }

    [Fact]
    public void AFailedStartReportsItsStageAndKeepsEveryFailure() {
        CrtImplementationDetails.LanguageSupport support;
        Module1.LanguageSupportCtor(&support);
        // Reason 1 makes the start treat itself as running inside a native load, which the failure
        // message says it must not go on with.
        Module1.__native_dllmain_reason = 1u;
        try {
            Module1.InitializeLanguageSupport(&support);
            Assert.Fail("the start went on inside a native load");
        } catch (CrtImplementationDetails.ModuleLoadException error) {
            // The message names the failed stage, and the inner exception carries the original
            // failure.
            Assert.Equal("The C++ module failed to load during native initialization.\n", error.Message);
            Assert.IsType<CrtImplementationDetails.ModuleLoadException>(error.InnerException);
        } finally {
            // The reason and progress flags are put back so the module counts as started, and the
            // app-domain exit table is made again for the second half.
            Module1.__native_dllmain_reason = uint.MaxValue;
            Module1.LanguageSupportDestroy(&support);
            Module1.isInitialized = 1;
            Module1.nativeProgress = Module1.perProcessProgress = Module1.perAppDomainProgress = CrtImplementationDetails.Progress.State.Completed;
            Module1._initatexit_app_domain();
        }
        Assert.Equal(1, Module1.domainCount);

        // Thrower is placed as the only entry of the app-domain exit table, with the end moved one
        // slot past it.
        void** table = (void**)Module1.DecodePointer(Module1.__onexitbegin_app_domain);
        *table = Module1.EncodePointer((delegate*<void>)&Thrower);
        Module1.__onexitend_app_domain = Module1.EncodePointer(table + 1);
        System.Exception first = new System.Exception("stage");
        // Raised by one so the clean-up's own decrement leaves the count at 1.
        System.Threading.Interlocked.Increment(ref Module1.domainCount);
        try {
            // CleanupAfterFailure runs the exit handlers; when one throws, the error keeps the
            // first failure as InnerException and the handler's failure as NestedException.
            Module1.CleanupAfterFailure(null, first);
            Assert.Fail("the clean-up's failure was lost");
        } catch (CrtImplementationDetails.ModuleLoadExceptionHandlerException error) {
            Assert.Same(first, error.InnerException);
            Assert.IsType<System.InvalidOperationException>(error.NestedException);
        } finally {
            Module1._initatexit_app_domain();
        }
        Assert.Equal(1, Module1.domainCount);
        // The table made again is empty: its begin equals its end.
        Assert.True(Module1.__onexitbegin_app_domain == Module1.__onexitend_app_domain);
    }
}
