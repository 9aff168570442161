/*
 * Runs each launcher executable through mono with two arguments and checks what its script prints:
 * the script name, the ruby ARGV, three flag constants and a start time. The executable path is
 * built under the solution's Debug net48 output, found by climbing from the test binary folder to
 * the solution file.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

public class LauncherTests
{
    [Theory]
    [InlineData("SixArmaBuilder", "six-arma-builder.rb")]
    [InlineData("SixZsync", "six-zsync.rb")]
    [InlineData("SixUpdater", "six-updater.rb")]
    [InlineData("TorroRix", "torrorix.rb")]
    public void ALauncherRunsItsScriptWithTheArgumentsAndConstants(string program, string script)
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        // Each pass drops one path segment; TrimEnd('/') removes a trailing slash, since
        // GetDirectoryName on "a/b/" returns "a/b" and the loop would not move up.
        while (!File.Exists(Path.Combine(root, "Six.slnx")))
        {
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        }
        string exe = Path.Combine(root, program, "bin", "Debug", "net48", program + ".exe");
        var start = new ProcessStartInfo("mono", "\"" + exe + "\" --one two")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        };

        string[] lines;
        using (var process = Process.Start(start))
        {
            // Output is read to the end before WaitForExit, so a full redirected pipe cannot stall
            // the child.
            lines = process.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }

        Assert.Equal(new[] { script, "ARGV [\"--one\", \"two\"]", "NATIVE true", "DEBUG false", "TRACE true" }, lines.Take(5));
        Assert.StartsWith("START_TIME ", lines[5]);
        // Characters 11 to 29 follow the 11-character "START_TIME " prefix and hold the
        // 19-character yyyy-MM-dd HH:mm:ss stamp.
        var startTime = DateTime.ParseExact(lines[5].Substring(11, 19), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        // The stamp must not be in the future and must be at most two minutes old.
        Assert.InRange(DateTime.Now - startTime, TimeSpan.Zero, TimeSpan.FromMinutes(2));
    }
}
