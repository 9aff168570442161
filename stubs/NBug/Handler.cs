// Plain stand-in for NBug's Handler, the crash reporter that is not served: instead of building and
// sending a report, each handler writes the exception's full text to standard error.
using System;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace NBug
{
    public static class Handler
    {
        public static readonly EventHandler<UnobservedTaskExceptionEventArgs> UnobservedTaskException =
            (sender, e) => Report(e.Exception);

        public static readonly UnhandledExceptionEventHandler UnhandledException =
            (sender, e) => Report(e.ExceptionObject);

        public static readonly DispatcherUnhandledExceptionEventHandler DispatcherUnhandledException =
            (sender, e) => Report(e.Exception);

        static void Report(object exception)
        {
            Console.Error.WriteLine(exception);
        }
    }
}
