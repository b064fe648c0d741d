// The runtime support that a mixed managed/native module brings with it: the exceptions that a
// failed load throws, the handlers that run when the domain or the process ends, and the names
// that the module's start-up code uses.
namespace CrtImplementationDetails {
    internal class ModuleLoadException : System.Exception {
        internal ModuleLoadException(string message) : base(message) {
        }

        internal ModuleLoadException(string message, System.Exception innerException) : base(message, innerException) {
        }
    }

    /// <summary>
    /// Thrown when the clean-up after a failed load fails too: the first failure is the inner
    /// exception, the one from the clean-up is kept as the nested exception.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException {
        internal ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException) {
            NestedException = nestedException;
        }

        internal System.Exception NestedException { get; }
    }

    /// <summary>
    /// Keeps the handlers that the module registers and calls them, newest first and only once,
    /// when the domain is unloaded or the process exits, whichever comes first.
    /// </summary>
    internal class ModuleUninitializer {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        private readonly System.Collections.Generic.List<System.EventHandler> handlers = new System.Collections.Generic.List<System.EventHandler>();
        private int ran;

        private ModuleUninitializer() {
            System.AppDomain.CurrentDomain.DomainUnload += new System.EventHandler(Run);
            System.AppDomain.CurrentDomain.ProcessExit += new System.EventHandler(Run);
        }

        internal void AddHandler(System.EventHandler handler) {
            lock (handlers) {
                handlers.Add(handler);
            }
        }

        private void Run(object source, System.EventArgs arguments) {
            if (System.Threading.Interlocked.Exchange(ref ran, 1) != 0) {
                return;
            }
            System.EventHandler[] registered;
            lock (handlers) {
                registered = handlers.ToArray();
            }
            for (int index = registered.Length - 1; index >= 0; index--) {
                registered[index](source, arguments);
            }
        }
    }

    /// <summary>
    /// Names this module, so that the start-up code can resolve its own metadata tokens.
    /// </summary>
    internal class ThisModule {
    }

    internal class Progress {
        internal enum State { Uninitialized, Started, Completed }
    }

    /// <summary>
    /// Lives on the stack during the module's start: the handle to the message that a failure reports.
    /// </summary>
    internal struct LanguageSupport {
        internal gcroot handle;
    }
}
