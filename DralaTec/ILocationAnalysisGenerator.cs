using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// Solve has DispId 4, the same as IRouteGenerator.Solve, so late-bound calls through either
	/// interface reach the same member.
	/// </summary>
	[Guid("230CA0B2-094C-4EAC-AED4-3665C493E77D")]
	[TypeLibType(4288)]
	[ComImport]
	public interface ILocationAnalysisGenerator : IRouteGenerator
	{
		/// <summary>
		/// Solve the coverage area between facilities/incidents and orders
		/// </summary>
		/// <param name="CostType">cost type</param>
		/// <returns>result object</returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RouteResult Solve([In] SGN_CostType CostType);
	}
}
