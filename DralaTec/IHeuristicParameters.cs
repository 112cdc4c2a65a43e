/*
 * Declares a COM-imported interface with two read/write properties implemented by the native
 * object; each getter and setter pair shares one DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// The Guid must match the native interface's IID, or casting a COM object to this interface
	/// fails.
	/// </summary>
	[Guid("A1149B9E-5F52-4CF8-AFB5-C07AF653961E")]
	[TypeLibType(4288)]
	[ComImport]
	public interface IHeuristicParameters
	{
		/// <summary>
		/// The heuristic search count
		/// </summary>
		[DispId(1)]
		int IterationNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[param: In]
			set;
		}

		/// <summary>
		/// No use
		/// </summary>
		[DispId(2)]
		bool RecordFitnessValue
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[param: In]
			set;
		}

	}
}
