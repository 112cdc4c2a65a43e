using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// Base interface for facilities, incidents and orders. DispIds are fixed by the type library
	/// and must not be renumbered, since late-bound callers dispatch by these numbers.
	/// </summary>
	[Guid("BF216D04-813D-439B-88BD-C039D0613621")]
	[TypeLibType(4288)]
	[ComImport]
	public interface IFlag
	{
		/// <summary>
		/// Flag name
		/// </summary>
		[DispId(3)]
		string Name
		{
			// The name crosses the boundary as a BSTR, so the runtime allocates and frees the
			// native string on each call.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// Getter and setter share DispId 3 and must stay in this order to match the property's
			// vtable layout.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Flag time window, all of flag can provider this property, ex.incident(accident start time), facility(business time: AM 10:00-18:30), order(take order time)
		/// </summary>
		[DispId(5)]
		TimeWindows TimeWindows
		{
			// Passed as an interface pointer, so the caller and the engine hold the same window
			// object rather than a copy.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// Offset a specific distance in the map specific direction
		/// </summary>
		/// <param name="x">x direction distance</param>
		/// <param name="y">y direction distance</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Offset([In] double x, [In] double y);

		/// <summary>
		/// Calculates the straight distance from the point flag to another specific point.
		/// If not successful, a value less than 0 is returned.
		/// </summary>
		/// <param name="ToPoint">destination point</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		double DistanceTo([In] tagSGNPoint ToPoint);
	}
}
