// Stand-in for IronRuby's Ruby hosting class: it creates real DLR runtimes and engines whose language is
// the stand-in RubyContext, which hands the code to Debian's ruby. It replaces the IronRuby package,
// which is not served.
using Microsoft.Scripting.Hosting;

namespace IronRuby
{
    public static class Ruby
    {
        public static ScriptRuntime CreateRuntime()
        {
            var setup = new ScriptRuntimeSetup();
            setup.LanguageSetups.Add(new LanguageSetup(typeof(RubyContext).AssemblyQualifiedName, "IronRuby",
                new[] { "IronRuby", "Ruby", "rb" }, new[] { ".rb" }));
            return new ScriptRuntime(setup);
        }

        public static ScriptEngine CreateEngine()
        {
            return CreateRuntime().GetEngine("Ruby");
        }
    }
}
