# Stand-in IronRuby engine, Ruby side: the .NET host (stubs/IronRuby/RubyContext.cs) sends each piece of
# code over the socket in four frames (search paths, variables, code, file name); it runs here, in the
# one ruby process of that engine, and the outcome goes back as three frames (status, class, message).
class IronRubyHost
  def self.run(io)
    default_path = $LOAD_PATH.dup
    loop do
      paths, vars, code, file = Array.new(4) { frame(io) }
      begin
        $LOAD_PATH.replace(eval(paths, TOPLEVEL_BINDING) + default_path) unless paths.empty?
        scope = eval('lambda { binding }', TOPLEVEL_BINDING).call
        eval(vars, TOPLEVEL_BINDING).each { |name, value| scope.local_variable_set(name, value) }
        eval(code, scope, file)
        reply(io, 'ok', '', '')
      rescue Exception => e
        reply(io, 'error', e.class.name, e.message)
      end
    end
  end

  # A frame is its size in bytes on a line of its own, then the bytes; the host closing the socket ends
  # this process.
  def self.frame(io)
    size = io.gets or exit
    io.read(size.to_i).force_encoding(Encoding::UTF_8)
  end

  def self.reply(io, *frames)
    $stdout.flush
    $stderr.flush
    frames.each { |f| f = f.to_s.b; io.write("#{f.bytesize}\n", f) }
    io.flush
  end
end
