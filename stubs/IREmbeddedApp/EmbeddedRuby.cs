// Stand-in for IREmbeddedApp's EmbeddedRuby, which is not served: a Ruby engine of its own (the
// stand-in IronRuby engine) whose scripts are found among the folders that SERFS.AssemblyInfo mounts.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using IronRuby;
using IronRuby.Builtins;
using Microsoft.Scripting.Hosting;
using SERFS;

namespace IREmbeddedApp
{
    public class EmbeddedRuby
    {
        readonly ScriptEngine _engine = Ruby.CreateEngine();
        readonly List<string> _mounts = new List<string>();

        public ScriptEngine Engine()
        {
            return _engine;
        }

        /// <summary>Loads the assembly of that name, whose resources can then be mounted.</summary>
        public AssemblyInfo AddAssembly(string name)
        {
            return new AssemblyInfo(Assembly.Load(name), this);
        }

        /// <summary>Defines a top-level Ruby constant.</summary>
        public void SetConstant(string name, object value)
        {
            Execute("Object.const_set(name, value)", "name", name, "value", value);
        }

        /// <summary>Runs a mounted script with ARGV set to args; LoadError when no mount holds it.</summary>
        public void Run(string file, string[] args)
        {
            string path = _mounts.Select(folder => Path.Combine(folder, file)).FirstOrDefault(File.Exists);
            if (path == null)
            {
                throw new LoadError("no such file to load -- " + file);
            }
            Execute("ARGV.replace(args); load(path)", "args", args, "path", path);
        }

        internal void Mount(string folder)
        {
            _mounts.Add(folder);
            _engine.SetSearchPaths(_engine.GetSearchPaths().Concat(new[] { folder }).ToArray());
        }

        void Execute(string code, string name1, object value1, string name2, object value2)
        {
            ScriptScope scope = _engine.CreateScope();
            scope.SetVariable(name1, value1);
            scope.SetVariable(name2, value2);
            _engine.Execute(code, scope);
        }
    }
}
