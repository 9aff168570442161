# Entry script of the four launchers (SixArmaBuilder, SixZsync, SixUpdater, TorroRix), embedded in each as Applications/<its name>.rb: it stands for the Ruby application, which is not part of this code, and prints what the launcher hands it.
puts File.basename(__FILE__)
puts "ARGV #{ARGV.inspect}"
puts "NATIVE #{NATIVE}"
puts "DEBUG #{DEBUG}"
puts "TRACE #{TRACE}"
puts "START_TIME #{START_TIME}"
