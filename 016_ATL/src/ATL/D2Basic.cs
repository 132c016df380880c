/*
 * Wraps one 64-bit native value in an 8-byte sequential struct whose copy and destroy operations
 * pass raw struct pointers straight to Module1 routines; CriptografiaString declares no members.
 */
namespace ATL
{
	[System.Runtime.InteropServices.StructLayout(
		System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct NativeStringHandle
	{
		private long data;

		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void CopyFrom(
			NativeStringHandle* destino,
			NativeStringHandle* origem)
		{
			Module1.boi((void*) destino, (void*) origem);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static unsafe void Destroy(
			NativeStringHandle* destino)
		{
			Module1.bqc((void*) destino);
		}
	}
}

namespace ZALBETIAConxNet
{
	namespace WKCriptografiaNet
	{
		public class CriptografiaString
		{
		}
	}
}
