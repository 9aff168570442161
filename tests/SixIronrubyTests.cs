/*
 * Tests of the ruby engine helper, gzip unpacking, the thread-safe observable collection and the
 * notifying model classes. Ruby values are read back by raising an inspected array and checking
 * the RubyError message. The collection tests count CollectionChanged actions, and the model tests
 * record PropertyChanged names.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using IronRuby.Builtins;
using Six.Ironruby;
using Six.Ironruby.Models;
using Xunit;

public class RubyEngineTests
{
    [Fact]
    public void PreparedScriptsSeeTheGlobalsAndArguments()
    {
        // The arguments here should show up as $debug true and $trace false in the script below.
        Main.PrepareRuby(true, false);

        var error = Assert.Throws<RubyError>(() => Main.RunRuby("raise [$debug, $trace, $base_path, ARGV].inspect"));

        // The folder above BaseDirectory's last separator: the binary folder of a program.
        string basePath = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).ToString().Replace("\\", "/");
        // Rebuilds ARGV from the test host's own arguments minus the program path, each quoted as
        // inspect prints strings.
        string argv = string.Join(", ", Environment.GetCommandLineArgs().Skip(1).Select(a => "\"" + a + "\""));
        Assert.Equal("[true, false, \"" + basePath + "\", [" + argv + "]]", error.Message);
    }

    [Fact]
    public void AMissingRequireRaisesLoadError()
    {
        Assert.Throws<LoadError>(() => Main.RunRuby("require 'no_such_file'"));
    }
}

public class CompressionTests
{
    [Fact]
    public void UnpackGzipGivesBackTheBytes()
    {
        // 12 characters repeated 1000 times give 12,000 bytes of input.
        byte[] data = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("six updater ", 1000)));
        string source = Path.GetTempFileName(), dest = Path.GetTempFileName();
        // The inner GZipStream is disposed before the file, so the gzip footer is written before
        // the file closes.
        using (var file = File.Create(source))
        using (var zip = new GZipStream(file, CompressionMode.Compress))
        {
            zip.Write(data, 0, data.Length);
        }

        Compression.UnpackGzip(source, dest);

        Assert.Equal(data, File.ReadAllBytes(dest));
    }
}

public class ThreadSafeObservableCollectionTests
{
    static List<NotifyCollectionChangedAction> Watch(ThreadSafeObservableCollection<int> list)
    {
        var events = new List<NotifyCollectionChangedAction>();
        list.CollectionChanged += (s, e) => events.Add(e.Action);
        return events;
    }

    [Fact]
    public void EachAddRaisesOneAdd()
    {
        var list = new ThreadSafeObservableCollection<int>();
        var events = Watch(list);

        list.Add(1);
        list.Add(2);

        Assert.Equal(Enumerable.Repeat(NotifyCollectionChangedAction.Add, 2), events);
    }

    [Fact]
    public void RangeChangesRaiseOneResetEach()
    {
        var list = new ThreadSafeObservableCollection<int>(new List<int> { 1 });
        var events = Watch(list);

        list.AddRange(new[] { 2, 3, 4 });
        Assert.Equal(new[] { 1, 2, 3, 4 }, list);
        // Removing 1, 3 and the absent 9 leaves 2 and 4; the absent item is passed over without an
        // error.
        list.RemoveRange(new[] { 1, 3, 9 });
        Assert.Equal(new[] { 2, 4 }, list);
        list.ReplaceRange(new[] { 7, 8 });
        Assert.Equal(new[] { 7, 8 }, list);

        // Each of the three range calls raises a single Reset, not one event per item.
        Assert.Equal(Enumerable.Repeat(NotifyCollectionChangedAction.Reset, 3), events);
    }

    [Fact]
    public void HandlersSubscribedFromTwoThreadsAtOnceAreAllKept()
    {
        var list = new ThreadSafeObservableCollection<int>();
        // Each of the 40,000 handlers owns one slot; thread t subscribes indexes t, t+2, t+4 and
        // so on, so both threads add to the same event at once.
        var calls = new int[40000];
        System.Threading.Tasks.Parallel.For(0, 2, t =>
        {
            for (int i = t; i < calls.Length; i += 2)
            {
                int handler = i;
                list.CollectionChanged += (s, e) => calls[handler]++;
            }
        });

        list.Add(1);

        // A lost subscription would leave a slot at 0, and a doubled one would leave it at 2.
        Assert.All(calls, count => Assert.Equal(1, count));
    }
}

public class ModelTests
{
    static List<string> Watch(INotifyPropertyChanged model)
    {
        var names = new List<string>();
        model.PropertyChanged += (s, e) => names.Add(e.PropertyName);
        return names;
    }

    [Fact]
    public void ASetterStoresAndNotifiesOnlyOnChange()
    {
        var mod = new Mod();
        var names = Watch(mod);

        mod.name = "ace";
        mod.name = "ace";
        // 3,000,000,000 exceeds int.MaxValue, so size must hold a wider type than int.
        mod.size = 3000000000;

        Assert.Equal("ace", mod.name);
        Assert.Equal(3000000000, mod.size);
        // The repeated "ace" assignment raises no second notification.
        Assert.Equal(new[] { "name", "size" }, names);
        Assert.Equal("ace", mod.ToString());
    }

    [Fact]
    public void ADynamicPropertyNotifiesOnlyOnChange()
    {
        var repository = new Repository();
        var network = new Network { name = "main" };
        var names = Watch(repository);

        repository.network = network;
        // Assigning the same network instance again raises nothing.
        repository.network = network;

        Assert.Same(network, repository.network);
        Assert.Equal(new[] { "network" }, names);
    }
}
