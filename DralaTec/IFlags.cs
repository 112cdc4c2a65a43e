using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// Ordered flag collection. Indices are zero-based positions, so InsertAt and RemoveAt shift
	/// the indices of every flag after the position they touch.
	/// </summary>
	[Guid("AF9BB122-CE4E-4B2A-AF08-ED201D0D7B96")]
	[TypeLibType(4288)]
	[ComImport]
	public interface IFlags
	{
		/// <summary>
		/// Add a Flag
		/// </summary>
		/// <param name="Flag">input flag</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Add([In] [MarshalAs(UnmanagedType.Interface)] IFlag Flag);

		/// <summary>
		/// Insert a flag by specific index
		/// </summary>
		/// <param name="Index">flag index</param>
		/// <param name="Flag">input flag</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void InsertAt([In] int Index, [In] [MarshalAs(UnmanagedType.Interface)] IFlag Flag);

		/// <summary>
		/// Remove a flag by specific index
		/// </summary>
		/// <param name="Index">flag index</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void RemoveAt([In] int Index);

		/// <summary>
		/// Remove all flags
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void RemoveAll();
	}
}
