using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// Order flag. Offset and DistanceTo are redeclared with IFlag's DispIds so the interface
	/// vtable slots keep their layout.
	/// </summary>
	[Guid("E2A23F5E-9B4D-46CB-B612-6C5FC0FB1652")]
	[TypeLibType(4288)]
	[ComImport]
	public interface IOrder : IFlag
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
	}
}
