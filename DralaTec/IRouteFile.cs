using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// Network file access. Open must succeed before any index or snap call; indices refer to the
	/// segments of the file that is currently open. Close also releases the segments editor and
	/// points agent tied to the file.
	/// </summary>
	[TypeLibType(4288)]
	[Guid("C4C7E545-5EB7-4A52-87D1-AA08654DA75E")]
	[ComImport]
	public interface IRouteFile
	{
		/// <summary>
		/// Open the network file
		/// </summary>
		/// <param name="FilePath">network file (.net)</param>
		/// <returns>True/False</returns>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Open([In] [MarshalAs(UnmanagedType.BStr)] string FilePath);

		/// <summary>
		/// Close the network file(SegmentsEditor,PointsAgent) if needed
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Close();

		/// <summary>
		/// Read the nearest road index by input the x,y
		/// </summary>
		/// <param name="x">x-axis</param>
		/// <param name="y">y-axis</param>
		/// <returns>segment index</returns>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetSegmentRoadIndex([In] double x, [In] double y);

		/// <summary>
		/// Returns the point 's position, snap to the road segment by the road index
		/// </summary>
		/// <param name="RoadIndex">segment index</param>
		/// <param name="SourcePoint">source point</param>
		/// <returns>snap point</returns>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		tagSGNPoint GetPointSnapToSegment([In] int RoadIndex, [In] tagSGNPoint SourcePoint);

		/// <summary>
		/// Returns angle between two segments
		/// </summary>
		/// <param name="FromRoadIndex">From segment index</param>
		/// <param name="ToRoadIndex">To segment index</param>
		/// <returns>turn angle</returns>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetTurnToAngle([In] int FromRoadIndex, [In] int ToRoadIndex);

		/// <summary>
		/// Calculates the point that its distance from the specific road's node(From/To) equals the specific distance 
		/// </summary>
		/// <param name="RoadIndex">segment index</param>
		/// <param name="PortionLength">portion length</param>
		/// <returns>portion point</returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		tagSGNPoint GetPointByPortionLength([In] int RoadIndex, [In] double PortionLength);

		/// <summary>
		/// Number of road segments in the open network file
		/// </summary>
		[DispId(14)]
		int SegmentCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(14)]
			get;
		}

		/// <summary>
		/// Path name of the open network file
		/// </summary>
		[DispId(15)]
		string NRTPathName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(15)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
}
