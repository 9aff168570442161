/*
 * Holds the outcome of checking one file: its name and full path, local and remote MD5 strings,
 * and flags for whether the file was found and whether the sums match. No setter assigns its field
 * itself, so storing each value and raising the change notice is left to ReactiveUI's
 * RaiseAndSetIfChanged.
 */
using ReactiveUI;
using System.Windows;


namespace Six.Ironruby.Models
{
    public class ChecksumTest : BaseModel
    {
        private string _file_name;
        public string file_name { get { return _file_name; } set { this.RaiseAndSetIfChanged(x => x.file_name, value); } }

        private string _full_path;
        public string full_path { get { return _full_path; } set { this.RaiseAndSetIfChanged(x => x.full_path, value); } }

        private string _md5_local;
        public string md5_local { get { return _md5_local; } set { this.RaiseAndSetIfChanged(x => x.md5_local, value); } }

        private bool _found;
        public bool found { get { return _found; } set { this.RaiseAndSetIfChanged(x => x.found, value); } }

        /// <summary>
        /// Nothing in this class compares md5_local with md5_remote; whoever fills the object must
        /// set match.
        /// </summary>
        private bool _match;
        public bool match { get { return _match; } set { this.RaiseAndSetIfChanged(x => x.match, value); } }

        private string _md5_remote;
        public string md5_remote { get { return _md5_remote; } set { this.RaiseAndSetIfChanged(x => x.md5_remote, value); } }
    }
}
