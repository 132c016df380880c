/*
 * Declares COM interfaces for the Windows Script Host shortcut and collection objects, so managed
 * code can call them through dispatch IDs. ComImport and TypeIdentifier make them embedded interop
 * types. The runtime matches them to the COM type by GUID, not to a referenced interop assembly.
 * IWshShortcut exposes a shortcut's target, working folder and file name, and Save persists it.
 * IWshCollection returns entries by index and can be enumerated.
 */
namespace IWshRuntimeLibrary
{
    /// <summary>
    /// The GUID must equal the COM interface identifier, because both type equivalence and the
    /// runtime's QueryInterface depend on it.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Reflection.DefaultMemberAttribute("FullName")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IWshShortcut
    {

        /// <summary>
        /// Each accessor repeats the property's DispId. Get and set must both carry 1005 to reach
        /// the same COM member. Strings cross as BSTR in both directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1005)]
        string TargetPath
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1005)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [global::System.Runtime.InteropServices.DispIdAttribute(1005)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(1007)]
        string WorkingDirectory
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1007)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [global::System.Runtime.InteropServices.DispIdAttribute(1007)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// FullName is read-only and has DispId 0, the COM default member, which matches the
        /// DefaultMember attribute on the interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        string FullName
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// InternalCall with no body means the runtime forwards the call to the COM object instead
        /// of running managed code.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2001)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
    }

    [global::System.Runtime.InteropServices.GuidAttribute("F935DC27-1CF0-11D0-ADB9-00C04FD58A0B")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IWshCollection : global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Item is the default member at DispId 0. Index travels by reference as a VARIANT, so
        /// callers pass a boxed key in an object variable, and the VARIANT result comes back as
        /// object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Item([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Index);
    }
}
