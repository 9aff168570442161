/*
 * Turns crashes from three sources into advice for the user: unobserved task exceptions, unhandled
 * AppDomain exceptions and dispatcher (UI thread) exceptions. Each handler asks InternalHandler to
 * classify the exception. A non-empty string means a known cause; it is shown in a message box,
 * and then the process exits with code 1. An empty string marks a known harmless case, which is
 * swallowed. Null means the cause is unknown, and the event is passed on to the matching NBug
 * handler. IH builds the advice text, adding the common support text and the full exception
 * details.
 */
using System;
using System.Linq;
using System.Windows;
using System.Threading.Tasks;
using System.Threading;
using System.Diagnostics;
using System.Windows.Threading;
using IronRuby.Builtins;
using System.IO;
using System.Configuration;
using System.Runtime.InteropServices;
using Six.Ironruby.Exceptions;
using System.Windows.Markup;

namespace Six.Ironruby
{
    public static class Handler {
        #region Fields
        static String STR_UNOBSERVED = "[UnobservedThreadException] ";
        static String STR_UNHANDLED = "[UnhandledException] ";
        static String STR_UI = "[DispatcherThreadException] ";
        static String STR_SUPPORT = "Please make sure you are running the latest version. For support, please check: "
            + "http://support.example/p/support.html\n\nThe application will terminate once you close this dialog.";
        static String STR_ENCODING = "InvalidByteSequenceError: Please try installing the software to a folder without NON-ASCII characters. "
            + "E.g C:\\Software, check out: http://wiki.example/wagn/Six_Updater+FAQ#Crash%20on%20startup%20Encoding::InvalidByteSequenceError%20character%20...%20can't%20be%20encoded%20in%20US-ASCII";
        static String STR_INTEROP = "Desktop composition probably lost during program operation. Please restart the software.";
        static String STR_CONFIGURATION = "Please try removing the configuration folders and files in Appdata\\Local\\IxveRio. "
            + "For details, please see: http://wiki.example/wagn/Six_Updater+Documentation#Configuration%20database%20/%20log%20files";
        static String STR_TYPE_INIT = "Probably missing, wrong version or corrupted UIAutomationCore.dll, check out: "
            + "http://wiki.example/wagn/Six_Updater+FAQ#Crash%20on%20startup%20Cannot%20load%20UIAutomationCore.dll";
        static String STR_BAD_IMAGE_FORMAT = "Probably corrupted or missing System Files. Please try running: 'sfc /scannow' from "
            + "an Administrator command prompt. And retry.\nIf still issues, try reinstalling the .NET 4.0 framework";
        static String STR_REINSTALL = "Probably corrupted or missing Six Updater files. Please try reinstalling the software "
            + "(Uninstall, completely delete all Six Updater traces (files, folders and shortcuts) then install the latest "
            + "available version), and try again.";
        /// <summary>
        /// The .NET framework advice follows the reinstall advice on a line of its own.
        /// </summary>
        static String STR_CORRUPT = STR_REINSTALL + "\nOr possibly corrupt .NET framework 4 - try uninstalling it, reinstalling "
            + "the latest version, running all windows updates and restart.";
        /// <summary>
        /// A missing file gets the same advice as corrupt files.
        /// </summary>
        static String STR_FILE_NOT_FOUND = STR_CORRUPT;
        static String STR_TBARITEM = "Something appears to be wrong when handling the TaskBar, please report issue with details to Support";
        static String STR_CHROME = "Something appears to be wrong when handling the WindowChrome, please report issue with details to Support";
        #endregion

        /// <summary>
        /// Builds the dialog text in this order: a fixed heading, the cause-specific advice, the
        /// support text, then the exception type and message, and finally ToString(), which also
        /// carries the stack trace and any inner exceptions.
        /// </summary>
        public static string IH(Exception e, String str) {
            return "A problem has occured:\n" + str + "\n\n" + STR_SUPPORT + "\n\nError Details:\n" + e.GetType().ToString() + ": "
                + e.Message + "\n\n" + e.ToString();
            }

        /// <summary>
        /// Returns advice text for a known cause, String.Empty for a known case to ignore, or null
        /// for anything unrecognised. Checks run top to bottom and the first match wins. For
        /// example, a TypeInitializationException that does not mention UIAutomationCore.dll falls
        /// through to the inner-exception check, so one wrapping a ConfigurationErrorsException
        /// still gets the configuration advice.
        /// </summary>
        public static String InternalHandler(Exception e) {
            if (e is InvalidByteSequenceError) {
                return IH(e, STR_ENCODING);

            } else if (e is COMException) {
                return IH(e, STR_INTEROP);
            
            } else if ( e is ConfigurationErrorsException) {
                return IH(e, STR_CONFIGURATION);
            
            } else if (e is TypeInitializationException && e.Message.IndexOf("UIAutomationCore.dll", StringComparison.OrdinalIgnoreCase) >= 0) {
                return IH(e, STR_TYPE_INIT);
            
            } else if (e.InnerException != null && e.InnerException is ConfigurationErrorsException) {
                return IH(e, STR_CONFIGURATION);
            
            } else if (e is FileNotFoundException) {
                return IH(e, STR_FILE_NOT_FOUND);
            
            } else if (e is BadImageFormatException) {
                return IH(e, STR_BAD_IMAGE_FORMAT);
            
            } else if (e is LoadError) {
                // A LoadError wrapping a BadImageFormatException or FileNotFoundException gets
                // that specific advice. Any other LoadError, including one with no inner
                // exception, gets reinstall advice.
                if (e.InnerException != null) {
                    if (e.InnerException is BadImageFormatException) {
                        return IH(e, STR_BAD_IMAGE_FORMAT);
                    }
                    if (e.InnerException is FileNotFoundException) {
                        return IH(e, STR_FILE_NOT_FOUND);
                    }
                } 
                return IH(e, STR_REINSTALL);
            } else if (e is TranslationFileMissing) {
                return IH(e, STR_REINSTALL);
            } else if (e is XamlParseException && e.InnerException != null && e.InnerException is FileLoadException) {
                return IH(e, STR_CORRUPT);
            }

            // Two known harmless failures are recognised by stack-trace text: taskbar-list
            // initialisation throwing NotImplementedException, and the theme-name lookup failing
            // during XAML parsing. StackTrace is null-checked first, because an exception that was
            // never thrown has none.
            if( ( e is NotImplementedException ) && ( e.StackTrace != null  &&  e.StackTrace.Contains("MS.Internal.AppModel.ITaskbarList.HrInit") ) ) {
                    return String.Empty;
            } else if( ( e is XamlParseException ) && ( e.StackTrace != null && e.StackTrace.Contains("Standard.NativeMethods.GetCurrentThemeName") ) ) {
                return String.Empty; // Theme xaml probably missing, operate anyway
            }
                // A null result makes every caller forward the exception to NBug.
                return null;
            }

        /// <summary>
        /// Shows msg once, and a second time when ui is true. It then waits three seconds and ends
        /// the process with exit code 1. Environment.Exit does not return, so the caller's
        /// forwarding step after this call is never reached.
        /// </summary>
        public static void ExitMessageHandler(Exception e, String msg, Boolean ui) {
            MessageBox.Show( msg );

            if (ui) {
                MessageBox.Show(msg);
                }
            
            Thread.Sleep(3000);
            System.Environment.Exit(1);
        }
            
        // Task Exception Handler
        public static void UnobservedTaskExceptionEventHandler(Object sender, UnobservedTaskExceptionEventArgs e) {
                // Flatten unwraps nested AggregateExceptions, and InnerException then gives only
                // the first underlying exception, so any others are not classified.
                String message = InternalHandler(e.Exception.Flatten().InnerException);
                bool forward = true;

                if (message != null) {                    
                    // The exception is marked observed for every known cause, both swallowed and
                    // fatal.
                    e.SetObserved();

                    if (message == String.Empty) { 
                        forward = false;
                        // gag, Handled by default
                    }
                    else {
                        ExitMessageHandler(e.Exception, STR_UNOBSERVED + message, false);
                    }
                }
                
                if(forward) { 
                	NBug.Handler.UnobservedTaskException.Invoke(sender, e); 
                }
            }
            
        // Unhandled Exception Handler
        public static void UnhandledExceptionEventHandler(Object sender, System.UnhandledExceptionEventArgs e) {
                bool forward = true;
                // This event has no Handled flag, so for the empty-string case the only effect is
                // that NBug is skipped.
                String message = InternalHandler((Exception) e.ExceptionObject);
                
                if (message != null) {
                    if (message == String.Empty)
                    {
                        forward = false;
                        // gag, Handled by default
                    }
                    else {
                        ExitMessageHandler((Exception)e.ExceptionObject, STR_UNHANDLED + message, false);
                    }
                }
                
                if (forward) { 
                	NBug.Handler.UnhandledException.Invoke(sender, e);
                }
            }
            
        // UI Thread Exception Handler
        public static void DispatcherUnhandledExceptionEventHandler(Object sender, DispatcherUnhandledExceptionEventArgs e) {
                bool forward = true;
                String message = InternalHandler(e.Exception);
                
                if (message != null) {
                    // Handled is set for every known cause, so the dispatcher does not treat it as
                    // unhandled, whether it is swallowed or about to exit.
                    e.Handled = true;
                    if ( message == String.Empty ) {
                        forward = false;
                        // gag, Handled by default
                    }
                    else {
                        ExitMessageHandler(e.Exception, STR_UI + message, true);
                    }
                }
                
                if (forward)
                {
                	// An unknown exception reaches NBug with the original sender and args, and
                	// Handled still false.
                	NBug.Handler.DispatcherUnhandledException.Invoke(sender, e);            
                }
            }
        }
    }
