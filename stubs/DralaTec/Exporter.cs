// Stand-in for the routing engine's result exporter (DralaTec RouteResultExporter), which can't be
// had here. The vendor's file formats are unknown; it writes plain text formats of its own:
// - ExportToFile: one line a segment, the chosen attributes joined by the delimiter (road index,
//   road name, length, time in minutes, turn onto the next segment, turn node point "x y");
// - ExportAllVerticesToFile: one "x,y" line a vertex of the route;
// - CreateFeatureClass: one WKT LINESTRING line a route;
// - CreatePolygonFeatureClass: one WKT POLYGON line a route, the convex hull of its segments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace DralaTec
{
	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A5001"), CoClass(typeof(RouteResultExporterClass))]
	public interface RouteResultExporter : _IRouteResultExporterEvents_Event
	{
		ISegmentPointsAgent SegmentPointsAgent { get; set; }
		INetworkSegmentsEditor NetworkSegmentsEditor { get; set; }
		void ExportToFile(Route Route, string PathName, SGN_ExportMode ExportMode, SGN_ExportType ExportType, string Delimiter);
		void ExportAllVerticesToFile(Route Route, string PathName, bool Append);
		void CreateFeatureClass(RouteResult Result, string PathName, SGN_OutputShapeType ShapeType);
	}

	public interface IRouteResultPolygonExporter
	{
		void CreatePolygonFeatureClass(RouteResult Result, string PathName);
	}

	public class RouteResultExporterClass : RouteResultExporter, IRouteResultPolygonExporter
	{
		public ISegmentPointsAgent SegmentPointsAgent { get; set; }
		public INetworkSegmentsEditor NetworkSegmentsEditor { get; set; }

		public void ExportToFile(Route Route, string PathName, SGN_ExportMode ExportMode, SGN_ExportType ExportType, string Delimiter)
		{
			List<string> lines = new List<string>();
			List<List<tagSGNPoint>> parts = Enumerable.Range(0, Route.SegmentCount).Select(i => Vertices((RouteSegmentClass)Route.get_RouteSegment(i))).ToList();
			for (int i = 0; i < Route.SegmentCount; i++)
			{
				RouteSegmentClass segment = (RouteSegmentClass)Route.get_RouteSegment(i);
				List<tagSGNPoint> points = parts[i];
				List<string> fields = new List<string>();
				if ((ExportMode & SGN_ExportMode.SGN_EXPORT_ARC_INDEX) != 0)
					fields.Add(segment.RoadIndex.ToString(CultureInfo.InvariantCulture));
				if ((ExportMode & SGN_ExportMode.SGN_EXPORT_ROAD_NAME) != 0)
					fields.Add(NetworkSegmentsEditor.get_RoadName(segment.RoadIndex));
				if ((ExportMode & SGN_ExportMode.SGN_EXPORT_LENGTH) != 0)
					fields.Add(Number(segment.Length));
				if ((ExportMode & SGN_ExportMode.SGN_EXPORT_TIME) != 0)
					fields.Add(Number(segment.Time));
				if ((ExportMode & SGN_ExportMode.SGN_EXPORT_TURN) != 0)
				{
					double turn = 0;
					if (i + 1 < Route.SegmentCount)
						turn = RouteFileClass.TurnAngle(points[points.Count - 2], points[points.Count - 1], parts[i + 1][0], parts[i + 1][1]);
					fields.Add(ExportType == SGN_ExportType.SGN_EXPORT_NAVIGATE ? Direction(turn) : Number(turn));
				}
				if ((ExportMode & SGN_ExportMode.SGN_EXPORT_TURN_NODE_POINT) != 0)
					fields.Add(Number(points[points.Count - 1].x) + " " + Number(points[points.Count - 1].y));
				lines.Add(string.Join(Delimiter, fields));
			}
			File.WriteAllLines(PathName, lines);
		}

		public void ExportAllVerticesToFile(Route Route, string PathName, bool Append)
		{
			IEnumerable<string> lines = RouteVertices(Route).Select(p => Number(p.x) + "," + Number(p.y));
			if (Append)
				File.AppendAllLines(PathName, lines);
			else
				File.WriteAllLines(PathName, lines);
		}

		public void CreateFeatureClass(RouteResult Result, string PathName, SGN_OutputShapeType ShapeType)
		{
			if (ShapeType == SGN_OutputShapeType.SGN_OUTPUT_POLYGON)
			{
				CreatePolygonFeatureClass(Result, PathName);
				return;
			}
			List<string> lines = new List<string>();
			for (int r = 0; r < Result.RouteCount; r++)
				lines.Add("LINESTRING(" + Wkt(RouteVertices(Result.get_Route(r))) + ")");
			File.WriteAllLines(PathName, lines);
		}

		public void CreatePolygonFeatureClass(RouteResult Result, string PathName)
		{
			List<string> lines = new List<string>();
			for (int r = 0; r < Result.RouteCount; r++)
			{
				List<tagSGNPoint> hull = Hull(RouteVertices(Result.get_Route(r)));
				hull.Add(hull[0]);
				lines.Add("POLYGON((" + Wkt(hull) + "))");
			}
			File.WriteAllLines(PathName, lines);
		}

		/// <summary>
		/// The points of the segment's road from one distance along it to the other, in the order
		/// the route drives them.
		/// </summary>
		private List<tagSGNPoint> Vertices(RouteSegmentClass segment)
		{
			List<tagSGNPoint> road = new List<tagSGNPoint>();
			for (int i = 0; i < SegmentPointsAgent.get_PointCount(segment.RoadIndex); i++)
				road.Add(SegmentPointsAgent.get_Point(segment.RoadIndex, i));
			double low = Math.Min(segment.FromPortion, segment.ToPortion), high = Math.Max(segment.FromPortion, segment.ToPortion);
			List<tagSGNPoint> points = new List<tagSGNPoint> { At(road, low) };
			double along = 0;
			for (int i = 1; i < road.Count; i++)
			{
				along += RouteFileClass.Distance(road[i - 1], road[i]);
				if (along > low && along < high)
					points.Add(road[i]);
			}
			points.Add(At(road, high));
			if (segment.ToPortion < segment.FromPortion)
				points.Reverse();
			return points;
		}

		private List<tagSGNPoint> RouteVertices(Route route)
		{
			List<tagSGNPoint> points = new List<tagSGNPoint>();
			for (int i = 0; i < route.SegmentCount; i++)
				foreach (tagSGNPoint p in Vertices((RouteSegmentClass)route.get_RouteSegment(i)))
					if (points.Count == 0 || !points[points.Count - 1].Equals(p))
						points.Add(p);
			return points;
		}

		private static tagSGNPoint At(List<tagSGNPoint> road, double portion)
		{
			for (int i = 1; i < road.Count; i++)
			{
				double length = RouteFileClass.Distance(road[i - 1], road[i]);
				if (portion <= length || i == road.Count - 1)
				{
					double t = length == 0 ? 0 : Math.Min(1, portion / length);
					return new tagSGNPoint { x = road[i - 1].x + (road[i].x - road[i - 1].x) * t, y = road[i - 1].y + (road[i].y - road[i - 1].y) * t };
				}
				portion -= length;
			}
			return road[0];
		}

		/// <summary>
		/// Convex hull by the monotone chain, counter-clockwise.
		/// </summary>
		private static List<tagSGNPoint> Hull(List<tagSGNPoint> points)
		{
			List<tagSGNPoint> sorted = points.Distinct().OrderBy(p => p.x).ThenBy(p => p.y).ToList();
			if (sorted.Count < 3)
				return sorted;
			List<tagSGNPoint> hull = new List<tagSGNPoint>();
			for (int pass = 0; pass < 2; pass++)
			{
				int start = hull.Count;
				foreach (tagSGNPoint p in sorted)
				{
					while (hull.Count >= start + 2 && Cross(hull[hull.Count - 2], hull[hull.Count - 1], p) <= 0)
						hull.RemoveAt(hull.Count - 1);
					hull.Add(p);
				}
				hull.RemoveAt(hull.Count - 1);
				sorted.Reverse();
			}
			return hull;
		}

		private static double Cross(tagSGNPoint o, tagSGNPoint a, tagSGNPoint b)
		{
			return (a.x - o.x) * (b.y - o.y) - (a.y - o.y) * (b.x - o.x);
		}

		private static string Direction(double turn)
		{
			return Math.Abs(turn) < 20 ? "Straight" : turn > 0 ? "Left" : "Right";
		}

		private static string Wkt(IEnumerable<tagSGNPoint> points)
		{
			return string.Join(",", points.Select(p => Number(p.x) + " " + Number(p.y)));
		}

		private static string Number(double value)
		{
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}
	}
}
