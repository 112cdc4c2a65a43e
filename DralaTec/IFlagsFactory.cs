using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// Saves and loads flag collections. FlagType must match the kind of flags in the collection so
	/// that a saved file can be read back as the same type.
	/// </summary>
	[Guid("51700051-805A-4802-916B-9FBE27B67BA5")]
	[TypeLibType(4288)]
	[ComImport]
	public interface IFlagsFactory
	{
		/// <summary>
		/// Save specific flags to disk 
		/// </summary>
		/// <param name="Flags">input flags</param>
		/// <param name="FlagType">specific type</param>
		/// <param name="PathName">the physical file path name</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void SaveFile([In] [MarshalAs(UnmanagedType.Interface)] Flags Flags, [In] SGN_FlagsType FlagType, [In] [MarshalAs(UnmanagedType.BStr)] string PathName);

		/// <summary>
		/// Read a file from disk, and return a attrbutes collection
		/// </summary>
		/// <param name="FlagType">specific flag type</param>
		/// <param name="FeatureClass">If the flag file is not a standard SGNFlags file, you must to specify the Feature Class. (eg. Ver2.01 of Incidents)</param>
		/// <returns>specific Flags collection</returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Flags ReadFile([In] SGN_FlagsType FlagType, [In] [MarshalAs(UnmanagedType.IDispatch)] object FeatureClass);
	}
}
