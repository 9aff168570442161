/*
 * Starts a hosted Ruby runtime, hands it the static flags and start time as constants, mounts an
 * Applications folder from the entry assembly, then runs a Ruby script with the command-line
 * arguments.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.Remoting.Lifetime;
using System.Diagnostics;
using System.Reflection;

namespace SixZsync
{
	class Program
	{
		static void Main(string[] args)
		{
			// Set before the constants are copied, so the script sees TRACE as true although the
			// field defaults to false.
			Trace = true;
			var ruby = Six.Ironruby.Main.SetupRuby();
			ruby.SetConstant("NATIVE", true);
			ruby.SetConstant("DEBUG", Debug);
			ruby.SetConstant("TRACE", Trace);
			ruby.SetConstant("START_TIME", StartTime);
			var assembly = ruby.AddAssembly(Assembly.GetEntryAssembly().GetName().Name);
			//Mount Applications folder in this assembly
			assembly.Mount("Applications");
			ruby.Run("six-zsync.rb", args);
		}
		public static bool Debug = false;
		public static bool Trace = false;

		/// <summary>
		/// Set when the class initializes, before Main runs, so START_TIME reflects process start.
		/// </summary>
		public static DateTime StartTime = DateTime.Now;
	}
}
