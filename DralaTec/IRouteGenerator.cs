using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// Base solver. RouteFile must be set to a file opened with IRouteFile.Open before Solve.
	/// ILocationAnalysisGenerator reuses DispId 4 for its own Solve.
	/// </summary>
	[Guid("707B5188-2BBA-4326-89CA-0B4C994D64D8")]
	[TypeLibType(4288)]
	[ComImport]
	public interface IRouteGenerator
	{
		/// <summary>
		/// Network file, read by IRouteFile::Open()
		/// </summary>
		[DispId(1)]
		RouteFile RouteFile
		{
			// Shared with the caller as an interface pointer, so closing the file affects the
			// generator too.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// Weight applied to the A* heuristic during the search; its allowed range is not stated
		/// here.
		/// </summary>
		[DispId(2)]
		double AStarWeight
		{
			// The getter and the setter keep their declared order so the property's vtable slots
			// stay aligned.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
			[DispId(2)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// Set the default driving start time
		/// </summary>
		[DispId(3)]
		int DefaultStartTime
		{
			// Start time feeds the time windows of flags when cost is driving time.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[param: In]
			set;
		}

		/// <summary>
		/// Solve the shortest path from stops (incidents/facilities) to order, this function for VRAS internal use.
		/// </summary>
		/// <param name="CostType">cost type =>distance or driving time</param>
		/// <returns>sovled result</returns>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RouteResult Solve([In] SGN_CostType CostType);

		/// <summary>
		/// Settings: using road hierarchy or not
		/// </summary>
		[DispId(5)]
		bool UseHierarchy
		{
			// Has effect only when segments carry hierarchy values, set through the segments
			// editor.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			set;
		}

		/// <summary>
		/// Settings: the search count of hierarchy
		/// </summary>
		[DispId(6)]
		int HierarchySearchCount
		{
			// Limits the hierarchy search; relevant only while UseHierarchy is true.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			[param: In]
			set;
		}

		/// <summary>
		/// Settings: record segments or not, record segments will receive the seach engine reports
		/// </summary>
		[DispId(7)]
		bool RecordSegments
		{
			// Turning this on records the segments of the result, which adds memory use for large
			// networks.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			get;
			[DispId(7)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
	}
}
