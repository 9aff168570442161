/*
 * Starts an embedded Ruby runtime, hands it the process flags and start time as constants, mounts
 * "Applications" from the entry assembly, then runs six-updater.rb with the command-line
 * arguments.
 */
using System;
using IREmbeddedApp;
using Six.Ironruby;
using SERFS;
using System.Reflection;

namespace SixUpdater
{
    class Program
    {
        public static bool Debug = false;
        public static bool Trace = false;
        public static DateTime StartTime = DateTime.Now;

        static void Main(string[] args)
        {
            // Set before the constants below, so the script always sees TRACE as true, whatever
            // the field initializer says.
            Trace = true;
            EmbeddedRuby ruby = Six.Ironruby.Main.SetupRuby();
            ruby.SetConstant("NATIVE", true);
            ruby.SetConstant("DEBUG", Debug);
            ruby.SetConstant("TRACE", Trace);
            ruby.SetConstant("START_TIME", StartTime);
            AssemblyInfo info = ruby.AddAssembly(Assembly.GetEntryAssembly().GetName().Name);
            info.Mount("Applications");
            // Runs last, so the constants and mount set up above are already in place when the
            // script starts.
            ruby.Run("six-updater.rb", args);
        }
    }
}
