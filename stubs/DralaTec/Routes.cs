// Stand-in for the routing engine's results (DralaTec RouteResult, Route, route segments), which
// can't be had here.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// The part of a road segment that a route runs along, from one distance along the segment
	/// (measured from its from-node) to another; Time is in minutes.
	/// </summary>
	public class RouteSegmentClass : IRouteSegment, ISegment
	{
		public int RoadIndex { get; internal set; }
		public double FromPortion { get; internal set; }
		public double ToPortion { get; internal set; }
		public double Length { get; internal set; }
		public double Time { get; internal set; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A3001"), CoClass(typeof(RouteClass))]
	public interface Route : IRoute
	{
		int SegmentCount { get; }
		IRouteSegment get_RouteSegment(int Index);
		int FromFlagID { get; }
		int ToFlagID { get; }
	}

	public class RouteClass : Route
	{
		private readonly List<IRouteSegment> _segments = new List<IRouteSegment>();

		/// <summary>
		/// The cost the route was found with, in the solve's cost type.
		/// </summary>
		internal double Cost;

		public int SegmentCount { get { return _segments.Count; } }
		public IRouteSegment get_RouteSegment(int Index) { return _segments[Index]; }
		public int FromFlagID { get; internal set; }
		public int ToFlagID { get; internal set; }
		public void Add(IRouteSegment RouteSegment) { _segments.Add(RouteSegment); }
		public void InsertAt(int Index, IRouteSegment RouteSegment) { _segments.Insert(Index, RouteSegment); }
		public void RemoveAt(int Index) { _segments.RemoveAt(Index); }
		public void RemoveAll() { _segments.Clear(); }

		/// <summary>
		/// Appends another route's segments, as the next leg of this one.
		/// </summary>
		internal void Append(RouteClass leg)
		{
			_segments.AddRange(leg._segments);
			Cost += leg.Cost;
		}
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A3002"), CoClass(typeof(RouteResultClass))]
	public interface RouteResult
	{
		double TotalDistance { get; }
		double TotalTime { get; }
		int RouteCount { get; }
		Route get_Route(int Index);
	}

	public class RouteResultClass : RouteResult
	{
		private readonly List<Route> _routes = new List<Route>();

		public int RouteCount { get { return _routes.Count; } }
		public Route get_Route(int Index) { return _routes[Index]; }

		public double TotalDistance
		{
			get { return Sum(false); }
		}

		public double TotalTime
		{
			get { return Sum(true); }
		}

		internal int Add(RouteClass route, int fromFlagID, int toFlagID)
		{
			route.FromFlagID = fromFlagID;
			route.ToFlagID = toFlagID;
			_routes.Add(route);
			return _routes.Count - 1;
		}

		private double Sum(bool time)
		{
			double sum = 0;
			foreach (Route route in _routes)
				for (int i = 0; i < route.SegmentCount; i++)
					sum += time ? route.get_RouteSegment(i).Time : route.get_RouteSegment(i).Length;
			return sum;
		}
	}
}
