// Stand-in for the Windows Script Host shell object (COM "WScript.Shell"): special folders and
// shortcuts; a shortcut's Save() writes its target and working folder to the shortcut file.
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    [ProgId("WScript.Shell")]
    public class WshShell
    {
        public IWshCollection SpecialFolders { get; } = new PastasEspeciais();

        public object CreateShortcut(string PathLink) => new Atalho { FullName = PathLink };

        private class PastasEspeciais : IWshCollection
        {
            public object Item(ref object Index) =>
                Environment.GetFolderPath((Environment.SpecialFolder) Enum.Parse(typeof(Environment.SpecialFolder), (string) Index));

            public IEnumerator GetEnumerator() => Array.Empty<object>().GetEnumerator();
        }

        private class Atalho : IWshShortcut
        {
            public string TargetPath { get; set; }

            public string WorkingDirectory { get; set; }

            public string FullName { get; set; }

            public void Save()
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FullName));
                File.WriteAllLines(FullName, new[] { "TargetPath=" + TargetPath, "WorkingDirectory=" + WorkingDirectory });
            }
        }
    }
}
