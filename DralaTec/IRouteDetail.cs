using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// GetRoutingPosition needs the points agent and segments editor of the same network the route
	/// was solved on. IsTime selects whether value is read as drive time or as distance.
	/// </summary>
	[Guid("F17F7769-B32F-4966-A3C6-007F5E666DB6")]
	[TypeLibType(4288)]
	[ComImport]
	public interface IRouteDetail
	{
		/// <summary>
		/// Returns the portion point's geographic location by driving cost value
		/// </summary>
		/// <param name="value">cost value</param>
		/// <param name="IsTime">If the value is Time cost ,then return True, else the value is distance</param>
		/// <param name="PointsAgent">Network points agent,(Read from RouteFile)</param>
		/// <param name="SegmentsEditor">Network Segments Editor,(Read from RouteFile)</param>
		/// <returns>specific portion length's geographic location</returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		tagSGNPoint GetRoutingPosition([In] double value, [In] bool IsTime, [In] [MarshalAs(UnmanagedType.Interface)] ISegmentPointsAgent PointsAgent, [In] [MarshalAs(UnmanagedType.Interface)] INetworkSegmentsEditor SegmentsEditor);
	}
}
