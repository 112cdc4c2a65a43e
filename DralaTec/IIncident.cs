using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// Incident flag. Offset and DistanceTo are redeclared with IFlag's DispIds to keep the vtable
	/// aligned. GetFacility takes a zero-based index and returns a facility route number.
	/// </summary>
	[Guid("A0D5322B-7C0E-4D86-A0AE-6B16F22E704F")]
	[TypeLibType(4288)]
	[ComImport]
	public interface IIncident : IFlag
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
		/// Returns the facility 's route number
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		int GetFacility([In] int Index);
	}
}
