/*
 * Holds the enums the server shares, a rectangle of four doubles, and the entry point that hands
 * one NetworkServer to the Windows service runtime.
 */
using System.ServiceProcess;

namespace Network_Server
{
#region Enums definition
	/// <summary>
	/// TCPServer casts an integer setting to this type, so member order decides which number picks
	/// which generator; the last three share the location analysis generator.
	/// </summary>
	public enum RGType {
		ShortestPath, SuperiorRoutePlanning, VehicleRoutingProblem, ClosestFacilities, ServiceArea,
		MinimumSpanningTree, CenterProblem, MedianProblem,
	}

	public enum ShapeType {
		Polyline, Polygon, None,
	}
	public enum SegmentType {
		Normal, Navigate, None,
	}
	public enum PointType {
		Produce, None,
	}

	/// <summary>
	/// When logged, an entry uses the value as its event ID and the name as its text.
	/// </summary>
	internal enum NS_LogEventID
	{
		OnStart = 0,
		Construct_SNO3_Start = 1,
		Construct_SNO3_Complete = 2,
		Socket_Open = 3,
		ModifyProperty = 4,
		SNO3_Add_Flag = 5,
		SNO3_Add_Barrier = 6,
		SNO3_Add_Flag2 = 7,
		SNO3_Add_Vehicle = 8,
		SNO3_Solve_Start = 9,
		SNO3_Solve_Complete = 10,
		SNO3_ExportToPolyline = 11,
		SNO3_ExportToPolygon = 12,
		SNO3_ExportSegmentToFile = 13,
		SNO3_ExportPointToFile = 14,
		SNO3_FindSegment = 15,
		SNO3_GetNRTFilePath = 16,
		SNO3_GetResultTxtFile = 17,
		SNO3_GetFeatureFile = 18,
		SNO3_ClearBarriers = 19,
		ChangeDB = 20,
		NotUsed3 = 21,
		NotUsed4 = 22,
		Return_Value = 23,
		Socket_Close = 24,
		Destruct_SNO3 = 25,
		OnStop = 26
	}
#endregion

#region Main Method definition
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main()
		{
			ServiceBase[] ServicesToRun;
			ServicesToRun = new ServiceBase[] { new NetworkServer() };
			ServiceBase.Run(ServicesToRun);
		}
	}
#endregion

#region RectangleD definition
	/// <summary>
	/// For a disabled service all four stay at zero; otherwise they come from the route file
	/// boundary.
	/// </summary>
	public class RectangleD
	{
		public double Left;
		public double Right;
		public double Top;
		public double Bottom;
		public RectangleD()
		{
		}
	}
#endregion


}
