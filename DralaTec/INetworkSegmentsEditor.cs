using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// Indexed access to network segments. Each property is split into get_ and set_ methods with
	/// SpecialName because it takes index arguments, which C# cannot declare as a named property.
	/// </summary>
	[Guid("A785FCE0-4DD6-4864-99F7-13151D2140FC")]
	[TypeLibType(4288)]
	[ComImport]
	public interface INetworkSegmentsEditor
	{
		/// <summary>
		/// Returns the segment 's From node
		/// </summary>
		/// <param name="RoadIndex">input segment index</param>
		/// <returns>From node value</returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(2)]
		int get_FNode([In] int RoadIndex);

		/// <summary>
		/// Returns the segment's To node
		/// </summary>
		/// <param name="RoadIndex">segment index</param>
		/// <returns>To node value</returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(3)]
		int get_TNode([In] int RoadIndex);

		/// <summary>
		/// Returns the segment 's road name
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_RoadName([In] int RoadIndex);

		/// <summary>
		/// Shares DispId 4 with get_RoadName, so the pair acts as one indexed property; keep the
		/// getter declared first.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(4)]
		void set_RoadName([In] int RoadIndex, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);

		/// <summary>
		/// Returns the segment's length
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(5)]
		double get_RoadLength([In] int RoadIndex);

		/// <summary>
		/// Length edits take effect on routing only through the open NRT edit session.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(5)]
		void set_RoadLength([In] int RoadIndex, [In] double pVal);

		/// <summary>
		/// Return the segment's speed (100)
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(6)]
		double get_RoadSpeed([In] int RoadIndex);

		/// <summary>
		/// Attribute order has no effect here, but the method's position fixes its vtable slot.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_RoadSpeed([In] int RoadIndex, [In] double pVal);

		/// <summary>
		/// Returns the segment 's road way type(way1, way2)
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(7)]
		SGN_RoadWayType get_RoadWay([In] int RoadIndex);

		/// <summary>
		/// Way type decides whether the segment can be driven in one direction or both.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(7)]
		void set_RoadWay([In] int RoadIndex, [In] SGN_RoadWayType pVal);

		/// <summary>
		/// Returns the segment's ID (road)
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(8)]
		int get_RoadSourceID([In] int RoadIndex);

		/// <summary>
		/// Returns the segment's turn allowance rules count
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(9)]
		int get_TurnCount([In] int RoadIndex);

		/// <summary>
		/// Returns the segment's turn allowance rule's type (Normal, No_Turn, Prohibited_Turn)
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(10)]
		SGN_SegmentTurnType get_TurnType([In] int RoadIndex, [In] int TurnIndex);

		/// <summary>
		/// Indexed by segment and by turn rule; TurnIndex should stay below get_TurnCount for the
		/// same segment.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(10)]
		void set_TurnType([In] int RoadIndex, [In] int TurnIndex, [In] SGN_SegmentTurnType pVal);

		/// <summary>
		/// Returns the segment's turn allowance rule's cost
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(11)]
		double get_TurnCost([In] int RoadIndex, [In] int TurnIndex);

		/// <summary>
		/// Turn cost is added when the route takes this turn.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(11)]
		void set_TurnCost([In] int RoadIndex, [In] int TurnIndex, [In] double pVal);

		/// <summary>
		/// Returns the node at which the turn rule applies, for the same segment and turn index as
		/// the other turn members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		[SpecialName]
		int get_TurnNode([In] int RoadIndex, [In] int TurnIndex);

		/// <summary>
		/// Returns the segment's hierarchy
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(13)]
		int get_RoadHierarchy([In] int RoadIndex);

		/// <summary>
		/// Hierarchy levels are used when IRouteGenerator.UseHierarchy is on.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(13)]
		void set_RoadHierarchy([In] int RoadIndex, [In] int pVal);

		/// <summary>
		/// Returns the segment's weight
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(14)]
		double get_RoadWeight([In] int RoadIndex);

		/// <summary>
		/// Shares DispId 14 with get_RoadWeight; the pair must stay adjacent and in this order.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void set_RoadWeight([In] int RoadIndex, [In] double pVal);

		/// <summary>
		/// Returns the segment's turn allowance rule's destination road ID
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(17)]
		int get_TurnTargetID([In] int RoadIndex, [In] int TurnIndex);

		/// <summary>
		/// Open the NRT file, open network io text file, the file format is complex and can not be modified.
		/// </summary>
		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool OpenEditNrt();

		/// <summary>
		/// Save and close the SegmentsEditor for network (.NRT)
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		void CloseEditNrt();
	}
}
