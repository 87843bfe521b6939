/*
 * Declares a 24-byte native value type whose copyConstruct zeroes the ints at offsets 16 and 20
 * before Module1 calls fill it from the source, and whose destroy passes it to cqi with true.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;



namespace std
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[UnsafeValueType]
	internal struct bo
	{
		[SpecialName]
		public unsafe static void copyConstruct(bo* A_0, bo* A_1)
		{
			*(int*)((byte*)A_0 + 16) = 0;
			*(int*)((byte*)A_0 + 20) = 0;
			Module1.cqi(A_0, false, 0u);
			Module1.cqg(A_0, A_1, 0u, uint.MaxValue);
		}

		[SpecialName]
		public unsafe static void destroy(bo* A_0)
		{
			Module1.cqi(A_0, true, 0u);
		}

	}
}
