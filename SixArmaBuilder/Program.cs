/*
 * Starts an embedded Ruby runtime, passes the flags and start time in as Ruby constants, mounts
 * the entry assembly's "Applications" path, then runs the builder script with the command-line
 * arguments.
 */
using System;
using IREmbeddedApp;
using System.Reflection;

namespace SixArmaBuilder
{
    class Program
    {
        public static bool Debug = false;
        public static bool Trace = false;
        public static DateTime StartTime = DateTime.Now;

        static void Main(string[] args)
        {
            // Overrides the false initializer, so TRACE below is always true.
            Trace = true;
            EmbeddedRuby ruby = Six.Ironruby.Main.SetupRuby();
            // These constants are set before Run so the script can read them.
            ruby.SetConstant("NATIVE", true);
            ruby.SetConstant("DEBUG", Debug);
            ruby.SetConstant("TRACE", Trace);
            ruby.SetConstant("START_TIME", StartTime);
            SERFS.AssemblyInfo assembly = ruby.AddAssembly(Assembly.GetEntryAssembly().GetName().Name);
            assembly.Mount("Applications");
            ruby.Run("six-arma-builder.rb", args);
        }
    }
}
