using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// Facility flag. Offset and DistanceTo are redeclared with the same DispIds as IFlag so the
	/// interface vtable slots line up with the COM layout; removing or reordering them shifts every
	/// later slot. Each added range gets its own route number, read back by the same index.
	/// </summary>
	[Guid("EE7C79AA-A34D-4A52-ADC7-028FF1A6CBA9")]
	[TypeLibType(4288)]
	[ComImport]
	public interface IFacility : IFlag
	{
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

		/// <summary>
		/// Add a service range
		/// </summary>
		/// <param name="newVal">Range value,the route number is automatic</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void AddRange([In] double newVal);

		/// <summary>
		/// Returns specific index of the service range
		/// </summary>
		/// <param name="RangeIndex">the index of the service range, start from zero</param>
		/// <returns>specific index of the service range</returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		double GetRange([In] int RangeIndex);

		/// <summary>
		/// Remove all the service range
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void RemoveAllRange();

		/// <summary>
		/// Returns specific index of the route number
		/// </summary>
		/// <param name="RangeIndex">the index of the route number, start from zero</param>
		/// <returns>the specific index of the route number</returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		int GetRouteNumber([In] int RangeIndex);
	}
}
