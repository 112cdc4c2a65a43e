using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// Display and LineSymbol are late-bound IDispatch objects, so a wrong type shows up only at
	/// call time. Extent should use the editor of the network that produced the result.
	/// </summary>
	[Guid("E6E574E0-67EB-44F6-9C1E-878AB4659AF4")]
	[TypeLibType(4288)]
	[ComImport]
	public interface IRouteDisplay
	{
		/// <summary>
		/// Draw out the result route
		/// </summary>
		/// <param name="Display">Easy.GoalPath.Display.DisplayClassClass</param>
		/// <param name="LineSymbol">Easy.GoalPath.Display.LineSymbolClass</param>
		/// <param name="PointsAgnet">Network points agent, (Read from RouteFile)</param>
		/// <param name="DrawShapeType">Draw out route shape type (all shape, only facility/order linker, only order linker, result)</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Draw([In] [MarshalAs(UnmanagedType.IDispatch)] object Display, [In] [MarshalAs(UnmanagedType.IDispatch)] object LineSymbol, [In] [MarshalAs(UnmanagedType.Interface)] ISegmentPointsAgent PointsAgnet, [In] SGN_OutputShapeType DrawShapeType);

		/// <summary>
		/// Calculate extent by network result
		/// </summary>
		/// <param name="SegmentsEditor">Network Segments Editor,(Read from RouteFile)</param>
		/// <returns>extent rectangle</returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		tagSGNRect Extent([In] [MarshalAs(UnmanagedType.Interface)] INetworkSegmentsEditor SegmentsEditor);
	}
}
