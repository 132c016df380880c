// Stand-in for the interfaces of Interop.IWshRuntimeLibrary (Windows Script Host type library), as
// plain managed interfaces: Mono has no type equivalence for the embedded copy a program carries.
using System.Collections;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    [ComImport, Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    public interface IWshShortcut
    {
        string TargetPath { get; set; }

        string WorkingDirectory { get; set; }

        string FullName { get; }

        void Save();
    }

    [ComImport, Guid("F935DC27-1CF0-11D0-ADB9-00C04FD58A0B")]
    public interface IWshCollection : IEnumerable
    {
        object Item(ref object Index);
    }
}
