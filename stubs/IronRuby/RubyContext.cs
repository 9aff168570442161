// Stand-in for IronRuby's language context: a DLR LanguageContext whose code runs in one Debian `ruby`
// process, started on first use and kept for the engine's life, so what one Execute defines the next
// one sees. The ruby process inherits standard input, output and error, and talks to this class over
// a loopback socket (see host.rb). It replaces the IronRuby package, which is not served.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using IronRuby.Builtins;
using Microsoft.Scripting;
using Microsoft.Scripting.Runtime;

namespace IronRuby
{
    public sealed class RubyContext : LanguageContext
    {
        List<string> _searchPaths = new List<string>();
        bool _searchPathsChanged;
        Stream _host;

        public RubyContext(ScriptDomainManager manager, IDictionary<string, object> options) : base(manager)
        {
        }

        public override ScriptCode CompileSourceCode(SourceUnit sourceUnit, CompilerOptions options, ErrorSink errorSink)
        {
            return new RubyScriptCode(sourceUnit);
        }

        /// <summary>These paths come first in Ruby's $LOAD_PATH, before ruby's own library folders.</summary>
        public override ICollection<string> GetSearchPaths()
        {
            return _searchPaths.ToArray();
        }

        public override void SetSearchPaths(ICollection<string> paths)
        {
            _searchPaths = new List<string>(paths);
            _searchPathsChanged = true;
        }

        /// <summary>
        /// Runs code in a fresh top-level binding whose locals are the scope's variables, and turns a
        /// Ruby error into the matching exception.
        /// </summary>
        internal void Execute(string code, string file, Scope scope)
        {
            lock (this)
            {
                if (_host == null)
                {
                    _host = StartRuby();
                }
                var variables = ((object)scope.Storage as ScopeStorage)?.GetItems() ?? new KeyValuePair<string, object>[0];
                WriteFrame(_searchPathsChanged ? ToRuby(_searchPaths) : "");
                WriteFrame("{" + string.Join(", ", variables.Select(v => ToRuby(v.Key) + " => " + ToRuby((object)v.Value))) + "}");
                WriteFrame(code);
                WriteFrame(file ?? "(eval)");
                _searchPathsChanged = false;
                string status = ReadFrame(), rubyClass = ReadFrame(), message = ReadFrame();
                if (status == "ok")
                {
                    return;
                }
                switch (rubyClass)
                {
                    case "LoadError": throw new LoadError(message);
                    case "Encoding::InvalidByteSequenceError": throw new InvalidByteSequenceError(message);
                    default: throw new RubyError(rubyClass, message);
                }
            }
        }

        static Stream StartRuby()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                Process.Start(new ProcessStartInfo("ruby", "-rsocket -e \"TCPSocket.new(%q(127.0.0.1), " + port
                    + ").then { |h| eval(h.read(h.gets.to_i), TOPLEVEL_BINDING, %q(host.rb)); IronRubyHost.run(h) }\"")
                    { UseShellExecute = false });
                Stream host = listener.AcceptTcpClient().GetStream();
                using (var reader = new StreamReader(typeof(RubyContext).Assembly.GetManifestResourceStream("host.rb")))
                {
                    WriteFrame(host, reader.ReadToEnd());
                }
                return host;
            }
            finally
            {
                listener.Stop();
            }
        }

        void WriteFrame(string text)
        {
            WriteFrame(_host, text);
        }

        static void WriteFrame(Stream stream, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            byte[] size = Encoding.ASCII.GetBytes(data.Length + "\n");
            stream.Write(size, 0, size.Length);
            stream.Write(data, 0, data.Length);
        }

        string ReadFrame()
        {
            var line = new StringBuilder();
            for (int b; (b = _host.ReadByte()) != '\n'; line.Append((char)b))
            {
                if (b < 0)
                {
                    throw new IOException("The ruby process has ended");
                }
            }
            byte[] data = new byte[int.Parse(line.ToString(), CultureInfo.InvariantCulture)];
            for (int read = 0, n; read < data.Length; read += n)
            {
                if ((n = _host.Read(data, read, data.Length - read)) == 0)
                {
                    throw new IOException("The ruby process has ended");
                }
            }
            return Encoding.UTF8.GetString(data);
        }

        /// <summary>Writes a value handed to Ruby as a Ruby literal.</summary>
        static string ToRuby(object value)
        {
            switch (value)
            {
                case null: return "nil";
                case bool b: return b ? "true" : "false";
                case string s:
                    var text = new StringBuilder("\"");
                    foreach (char c in s)
                    {
                        if (c == '\\' || c == '"' || c == '#') text.Append('\\').Append(c);
                        else if (c < ' ') text.AppendFormat("\\x{0:X2}", (int)c);
                        else text.Append(c);
                    }
                    return text.Append('"').ToString();
                case DateTime d:
                    return "Time.at(" + (d.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).Ticks + "/10000000r)";
                case float _:
                case double _:
                case decimal _:
                    return "Float(\"" + Convert.ToDouble(value).ToString("R", CultureInfo.InvariantCulture) + "\")";
                case IConvertible n when n.GetTypeCode() >= TypeCode.SByte && n.GetTypeCode() <= TypeCode.UInt64:
                    return n.ToString(CultureInfo.InvariantCulture);
                case IEnumerable items:
                    return "[" + string.Join(", ", items.Cast<object>().Select(ToRuby)) + "]";
                default:
                    throw new NotSupportedException("A " + value.GetType() + " cannot be handed to Ruby");
            }
        }
    }

    sealed class RubyScriptCode : ScriptCode
    {
        public RubyScriptCode(SourceUnit sourceUnit) : base(sourceUnit)
        {
        }

        public override object Run(Scope scope)
        {
            ((RubyContext)SourceUnit.LanguageContext).Execute(SourceUnit.GetCode(), SourceUnit.Path, scope);
            return null;
        }

        public override object Run()
        {
            return Run(new Scope());
        }
    }
}
