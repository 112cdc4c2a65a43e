// Stand-in for the vendor's routing-engine type library (DralaTec), which can't be had here:
// the structures, enumerations, event declarations and control interface that the engine's
// interop files use. Compiled into the DralaTec assembly.
using System.Runtime.InteropServices;

namespace DralaTec
{
	public struct tagSGNPoint
	{
		public double x;
		public double y;
	}

	public struct tagSGNRect
	{
		public double left;
		public double top;
		public double right;
		public double bottom;
	}

	public enum SGN_CostType
	{
		SGN_COST_DISTANCE = 0,
		SGN_COST_TIME = 1,
	}

	public enum SGN_RoadWayType
	{
		SGN_ROADWAY_BOTH = 0,
		SGN_ROADWAY_FROM_TO = 1,
		SGN_ROADWAY_TO_FROM = 2,
		SGN_ROADWAY_NONE = 3,
	}

	public enum SGN_SegmentTurnType
	{
		SGN_TURN_ALLOW = 0,
		SGN_TURN_RESTRICT = 1,
	}

	public enum SGN_FlagsType
	{
		SGN_FLAGS_STOP = 0,
		SGN_FLAGS_FACILITY = 1,
		SGN_FLAGS_INCIDENT = 2,
		SGN_FLAGS_ORDER = 3,
		SGN_FLAGS_DEPOT = 4,
		SGN_FLAGS_BARRIER = 5,
	}

	public enum SGN_OutputShapeType
	{
		SGN_OUTPUT_POLYLINE = 0,
		SGN_OUTPUT_POLYGON = 1,
	}

	public enum SGN_ShortestPathType
	{
		SGN_SP_ONE_TO_ONE = 0,
		SGN_SP_ONE_TO_MANY = 1,
		SGN_SP_MANY_TO_ONE = 2,
		SGN_SP_MANY_TO_MANY = 3,
	}

	/// <summary>
	/// Order of the stops in superior route planning: as given, nearest first by straight
	/// distance, or nearest first with the last stop kept last.
	/// </summary>
	public enum SGN_TSPType
	{
		SGN_TSP_APPOINT_ORDER = 0,
		SGN_TSP_STRAIGHT_DISTANCE = 1,
		SGN_TSP_KEEP_LAST = 2,
	}

	public enum SGN_HeuristicType
	{
		SGN_HEURISTIC_NEAREST_NEIGHBOR = 0,
		SGN_HEURISTIC_FARTHEST_INSERTION = 1,
		SGN_HEURISTIC_SWEEP = 2,
		SGN_HEURISTIC_SIMULATED_ANNEALING = 3,
		SGN_HEURISTIC_GENETIC_ALGORITHM = 4,
	}

	public enum SGN_LocationAnalysisType
	{
		SGN_MINIMUM_SPANNING_TREE = 0,
		SGN_CENTER = 1,
		SGN_MEDIAN = 2,
	}

	public enum SGN_OverlapType
	{
		SGN_OVERLAP_DISK = 0,
		SGN_OVERLAP_RING = 1,
	}

	public enum SGN_RouteType
	{
		SGN_GO_THERE = 0,
		SGN_GO_THERE_AND_BACK = 1,
	}

	/// <summary>
	/// Flags choosing the attributes of each exported segment line.
	/// </summary>
	[System.Flags]
	public enum SGN_ExportMode
	{
		SGN_EXPORT_ARC_INDEX = 2,
		SGN_EXPORT_ROAD_NAME = 4,
		SGN_EXPORT_LENGTH = 8,
		SGN_EXPORT_TIME = 16,
		SGN_EXPORT_TURN = 32,
		SGN_EXPORT_TURN_NODE_POINT = 128,
	}

	/// <summary>
	/// Decimals writes the turn as an angle, navigate as a direction word.
	/// </summary>
	public enum SGN_ExportType
	{
		SGN_EXPORT_DECIMALS = 0,
		SGN_EXPORT_NAVIGATE = 1,
	}

	public delegate void _IRouteResultExporterEvents_ProcessCountEventHandler(int Count);
	public delegate void _IFlagsFactoryEvents_ProcessCountEventHandler(int Count);

	public interface _IRouteResultExporterEvents_Event
	{
	}

	public interface _IFlagsEvents_Event
	{
	}

	public interface _IFlagsFactoryEvents_Event
	{
	}

	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IRouteResultExporterEvents_SinkHelper
	{
		public _IRouteResultExporterEvents_ProcessCountEventHandler m_ProcessCountDelegate;
		public int m_dwCookie;
	}

	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IFlagsFactoryEvents_SinkHelper
	{
		public _IFlagsFactoryEvents_ProcessCountEventHandler m_ProcessCountDelegate;
		public int m_dwCookie;
	}

	/// <summary>
	/// The engine's ActiveX control, hosted by AxDralaTec.
	/// </summary>
	public interface ISuperNetObjectsControl
	{
	}

	/// <summary>
	/// A segment of a route, identified by its road index.
	/// </summary>
	public interface ISegment
	{
		int RoadIndex { get; }
	}

	public interface IRouteSegment
	{
		double Length { get; }
		double Time { get; }
	}

	/// <summary>
	/// The vertices of each road segment, first to last from its from-node.
	/// </summary>
	public interface ISegmentPointsAgent
	{
		int get_PointCount(int RoadIndex);
		tagSGNPoint get_Point(int RoadIndex, int PointIndex);
	}
}
