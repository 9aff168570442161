// Stand-in for IronRuby's Ruby exception classes: a Ruby error raised in the ruby process of the
// stand-in engine surfaces in .NET as one of these. It replaces part of the IronRuby package.
using System;

namespace IronRuby.Builtins
{
    /// <summary>A Ruby error, with the name of its Ruby class.</summary>
    public class RubyError : Exception
    {
        public string RubyClass { get; }

        public RubyError(string rubyClass, string message) : base(message)
        {
            RubyClass = rubyClass;
        }
    }

    public class LoadError : RubyError
    {
        public LoadError(string message) : base("LoadError", message) { }
    }

    public class InvalidByteSequenceError : RubyError
    {
        public InvalidByteSequenceError(string message) : base("Encoding::InvalidByteSequenceError", message) { }
    }
}
