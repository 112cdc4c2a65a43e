using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// Ordered list of route segments. DispIds 7 and 8 are not declared here, so the numbering
	/// skips from 6 to 9.
	/// </summary>
	[Guid("6398FAF6-CF1C-4CCD-A3A9-620FECEA1CF5")]
	[TypeLibType(4288)]
	[ComImport]
	public interface IRoute
	{
		/// <summary>
		/// Add a new segment object
		/// </summary>
		/// <param name="RouteSegment">segment object</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void Add([In] [MarshalAs(UnmanagedType.Interface)] IRouteSegment RouteSegment);

		/// <summary>
		/// Insert a new segment by specific index
		/// </summary>
		/// <param name="Index">segment object</param>
		/// <param name="RouteSegment">IRouteSegment</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void InsertAt([In] int Index, [In] [MarshalAs(UnmanagedType.Interface)] IRouteSegment RouteSegment);

		/// <summary>
		/// Remove a segment by specific index
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void RemoveAt([In] int Index);

		/// <summary>
		/// Remove all segments in the route
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void RemoveAll();
	}
}
