/*
 * Boots a Ruby host, passes the flags and start time in as constants, mounts the running
 * executable's assembly under "Applications", then runs torrorix.rb with the command-line
 * arguments.
 */
using System;
using Six.Ironruby;
using System.Reflection;

namespace TorroRix
{
    class Program
    {
        public static bool Debug = false;
        public static bool Trace = false;
        public static DateTime StartTime = DateTime.Now;
        static void Main(string[] args)
        {
            // This runs before the constants are set, so the script always sees TRACE as true.
            Trace = true;
            var app = Six.Ironruby.Main.SetupRuby();
            app.SetConstant("NATIVE", true);
            app.SetConstant("DEBUG", Debug);
            app.SetConstant("TRACE", Trace);
            app.SetConstant("START_TIME", StartTime);

            var assembly = app.AddAssembly(Assembly.GetEntryAssembly().GetName().Name);
            assembly.Mount("Applications");

            app.Run("torrorix.rb", args);
        }
    }
}
