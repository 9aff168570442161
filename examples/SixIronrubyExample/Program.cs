using System;
using Six.Ironruby;
using Six.Ironruby.Models;

// Uses Six.Ironruby as its callers do: prepares the shared Ruby engine and runs Ruby in it, then fills
// a model list and prints the change events a bound view would get.
class Program
{
    static void Main(string[] args)
    {
        Six.Ironruby.Main.PrepareRuby(true, false);
        Six.Ironruby.Main.RunRuby("puts \"ruby #{RUBY_VERSION}: debug=#{$debug} trace=#{$trace} ARGV=#{ARGV.inspect}\"");

        var mods = new ThreadSafeObservableCollection<Mod>();
        mods.CollectionChanged += (s, e) => Console.WriteLine("list: " + e.Action + ", " + mods.Count + " mods");
        var ace = new Mod { name = "ace" };
        ace.PropertyChanged += (s, e) => Console.WriteLine("ace: " + e.PropertyName + " changed");
        mods.Add(ace);
        mods.AddRange(new[] { new Mod { name = "cba" }, new Mod { name = "acre" } });
        ace.version = "1.2";
        ace.version = "1.2";
        Console.WriteLine("mods: " + string.Join(", ", mods));
    }
}
