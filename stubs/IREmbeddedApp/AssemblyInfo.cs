// Stand-in for SERFS's AssemblyInfo, the embedded-resource file system of IREmbeddedApp, which is not
// served: mounting a folder writes the assembly's embedded resources under it out once to a temporary
// folder, which the embedded Ruby then searches for scripts and requires.
using System;
using System.IO;
using System.Reflection;
using IREmbeddedApp;

namespace SERFS
{
    public class AssemblyInfo
    {
        readonly Assembly _assembly;
        readonly EmbeddedRuby _ruby;

        internal AssemblyInfo(Assembly assembly, EmbeddedRuby ruby)
        {
            _assembly = assembly;
            _ruby = ruby;
        }

        /// <summary>
        /// Makes the resources named folder/... visible at the root; a folder that holds no resource
        /// mounts nothing.
        /// </summary>
        public void Mount(string folder)
        {
            string prefix = folder.TrimEnd('/') + "/";
            string root = Path.Combine(Path.GetTempPath(), "SERFS", _assembly.GetName().Name + "-" + _assembly.ManifestModule.ModuleVersionId, folder);
            bool any = false;
            foreach (string name in _assembly.GetManifestResourceNames())
            {
                if (!name.StartsWith(prefix, StringComparison.Ordinal))
                {
                    continue;
                }
                string path = Path.Combine(root, name.Substring(prefix.Length));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (Stream resource = _assembly.GetManifestResourceStream(name))
                using (FileStream file = File.Create(path))
                {
                    resource.CopyTo(file);
                }
                any = true;
            }
            if (any)
            {
                _ruby.Mount(root);
            }
        }
    }
}
