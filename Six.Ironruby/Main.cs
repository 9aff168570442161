/*
 * Hosts the IronRuby engine that runs the application's Ruby code. Static fields create a runtime,
 * an engine and a shared scope when the class is first used. PrepareRuby sets the engine's search
 * paths and copies the debug flags, base path, start time and command-line arguments into Ruby
 * globals. RunRuby then executes code in that same scope. SetupRuby builds a separate EmbeddedRuby
 * that mounts library folders from an embedded assembly.
 */
using System;
using System.Collections.Generic;
using IronRuby;
using System.Diagnostics;
using Microsoft.Scripting.Hosting;
using IREmbeddedApp;
using SERFS;
using System.Reflection;
using System.IO;
using System.Windows;

namespace Six.Ironruby
{
    public class Main
    {
        /// <summary>
        /// When set, this replaces the lib folder next to the base directory, but only if assigned
        /// before PrepareRuby. If the chosen folder does not exist, lib under the base directory's
        /// parent is used instead.
        /// </summary>
        public static string LibPath = null;

        public static ScriptRuntime RRuntime = Ruby.CreateRuntime();
        public static ScriptEngine REngine = Ruby.CreateEngine();

        /// <summary>
        /// Captured when the class initialises, and exposed to Ruby as $start_time.
        /// </summary>
        private static DateTime StartTime = DateTime.Now;
        public static ScriptScope RScope = REngine.CreateScope();

        public static void PrepareRuby(bool debug, bool trace) {
            var scope = Main.RScope;
            var paths = new List<string>();

            // BaseDirectory ends in a separator, so GetParent yields the base directory itself
            // without the trailing one: C:\App\ becomes C:\App.
            var dll_dir = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).ToString();
            var lib_dir = dll_dir + "\\lib";

            if (LibPath != null) {
                lib_dir = LibPath;
            }

            if (Directory.Exists(lib_dir) == false) {
                lib_dir = Directory.GetParent(dll_dir).ToString() + "\\lib";
            }

            // Paths passed to Ruby use forward slashes.
            dll_dir = dll_dir.Replace("\\", "/");
            lib_dir = lib_dir.Replace("\\", "/");

            paths.Add(lib_dir + "/ironruby");
            paths.Add(lib_dir + "/ruby/site_ruby/1.9.1");
            paths.Add(lib_dir + "/ruby/1.9.1");
            paths.Add(dll_dir + "/app");
            paths.Add(dll_dir);
            paths.Add(".");

            // Replaces the engine's search paths with this list, searched in order: IronRuby
            // libraries, site_ruby, the standard library, the app folder, the base folder, then
            // the current directory.
            Main.REngine.SetSearchPaths(paths);

            scope.SetVariable("debug", debug);
            scope.SetVariable("trace", trace);
            scope.SetVariable("base_path", dll_dir);
            scope.SetVariable("start_time", Main.StartTime);

            var args = Environment.GetCommandLineArgs();
            scope.SetVariable("argv", args);

            // Runs in RScope, where the variables set above live. It sets $0 from argv[0] and
            // appends the remaining arguments to ARGV. It copies the flags, base path and start
            // time into globals and appends base_path to $:, the load path.
            Main.RunRuby("$0 = argv[0].to_s; argv.each_with_index {|arg,i| if i > 0; ARGV << arg.to_s; end}; $debug = debug; $trace = trace; $base_path = base_path.to_s; $start_time = start_time; $: << base_path");
        }

        /// <summary>
        /// Mounts each listed folder of the IREmbeddedLibraries assembly, then loads the entry
        /// assembly into this engine's runtime so Ruby code can reach its .NET types.
        /// </summary>
        public static EmbeddedRuby SetupRuby() {
            EmbeddedRuby ruby = new EmbeddedRuby();
            AssemblyInfo info = ruby.AddAssembly("IREmbeddedLibraries");
            info.Mount(@"Files/ironruby");
            info.Mount(@"Files/ruby/site_ruby/1.9.1");
            info.Mount(@"Files/ruby/1.9.1");
            info.Mount(@"Files/lib/log4r");
            info.Mount(@"Files/lib/i18n");
            info.Mount(@"Files/lib/tzinfo");
            info.Mount(@"Files/lib/git");
            info.Mount(@"Files/lib/haml");
            info.Mount(@"Files/lib/gamespy_query");
            info.Mount(@"Files/lib/six-zsync");
            info.Mount(@"Files/lib/six-updater");
            info.Mount(@"Files/lib/six-tools");
            info.Mount(@"Files/lib/torrorix");
            info.Mount(@"Files/lib/six-arma-builder");
            ruby.Engine().Runtime.LoadAssembly(Assembly.GetEntryAssembly());
            return ruby;
        }

        /// <summary>
        /// Returns true when more than one running process has this process's name; the current
        /// process is itself one of them.
        /// </summary>
        public static bool IsApplicationAlreadyRunning() {
            var proc_name = Process.GetCurrentProcess().ProcessName;
            var procs = Process.GetProcessesByName(proc_name);
            if (procs.Length > 1)
            {
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Loads the assembly that defines obj's type into REngine's runtime, so scripts can use
        /// the types in it.
        /// </summary>
        public static void AddAssembly(object obj) {
            Main.REngine.Runtime.LoadAssembly(obj.GetType().Assembly);
        }

        public static void RunRuby(String code) {
            Main.REngine.Execute(code, Main.RScope);
        }
    }
}
