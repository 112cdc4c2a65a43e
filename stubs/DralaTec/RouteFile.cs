// Stand-in for the routing engine's network file object (DralaTec RouteFile), which can't be had
// here. It reads a plain text network of its own, one road segment a line:
//   fromX,fromY,toX,toY,name,speed,way,weight
// (speed in km/h; way 0 both ways, 1 from-to only, 2 to-from only, 3 closed; lines starting with
// # are comments). Road indices start at 1, in line order; end points with the same
// coordinates are the same node.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace DralaTec
{
	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A1001"), CoClass(typeof(RouteFileClass))]
	public interface RouteFile : IRouteFile
	{
		tagSGNRect Boundary { get; }
	}

	public class RouteFileClass : RouteFile, INetworkSegmentsEditor, ISegmentPointsAgent
	{
		internal class Road
		{
			public tagSGNPoint From;
			public tagSGNPoint To;
			public string Name;
			public double Speed;
			public SGN_RoadWayType Way;
			public double Weight;
			public double Length;
			public int FNode;
			public int TNode;
			public int Hierarchy;
		}

		private readonly List<Road> _roads = new List<Road>();
		private string _path = "";
		private bool _isEditing;

		internal int NodeCount { get; private set; }

		public bool Open(string FilePath)
		{
			Close();
			Dictionary<string, int> nodes = new Dictionary<string, int>();
			foreach (string line in File.ReadAllLines(FilePath))
			{
				if (line.Trim() == "" || line.TrimStart().StartsWith("#"))
					continue;
				string[] f = line.Split(',');
				Road road = new Road();
				road.From = Point(f[0], f[1]);
				road.To = Point(f[2], f[3]);
				road.Name = f[4].Trim();
				road.Speed = double.Parse(f[5], CultureInfo.InvariantCulture);
				road.Way = (SGN_RoadWayType)int.Parse(f[6], CultureInfo.InvariantCulture);
				road.Weight = double.Parse(f[7], CultureInfo.InvariantCulture);
				road.Length = Distance(road.From, road.To);
				road.FNode = Node(nodes, road.From);
				road.TNode = Node(nodes, road.To);
				_roads.Add(road);
			}
			NodeCount = nodes.Count;
			_path = FilePath;
			return true;
		}

		public void Close()
		{
			_roads.Clear();
			_path = "";
			_isEditing = false;
		}

		public int SegmentCount
		{
			get { return _roads.Count; }
		}

		public string NRTPathName
		{
			get { return _path; }
		}

		public tagSGNRect Boundary
		{
			get
			{
				tagSGNRect rect = new tagSGNRect();
				bool first = true;
				foreach (Road road in _roads)
				{
					foreach (tagSGNPoint p in new[] { road.From, road.To })
					{
						rect.left = first ? p.x : Math.Min(rect.left, p.x);
						rect.right = first ? p.x : Math.Max(rect.right, p.x);
						rect.bottom = first ? p.y : Math.Min(rect.bottom, p.y);
						rect.top = first ? p.y : Math.Max(rect.top, p.y);
						first = false;
					}
				}
				return rect;
			}
		}

		/// <summary>
		/// The nearest segment to the point, or -1 when the network is empty.
		/// </summary>
		public int GetSegmentRoadIndex(double x, double y)
		{
			tagSGNPoint p = new tagSGNPoint { x = x, y = y };
			int best = -1;
			double bestDistance = double.MaxValue;
			for (int i = 0; i < _roads.Count; i++)
			{
				double d = Distance(p, PointAt(_roads[i], Portion(_roads[i], p)));
				if (d < bestDistance)
				{
					bestDistance = d;
					best = i + 1;
				}
			}
			return best;
		}

		public tagSGNPoint GetPointSnapToSegment(int RoadIndex, tagSGNPoint SourcePoint)
		{
			Road road = Get(RoadIndex);
			return PointAt(road, Portion(road, SourcePoint));
		}

		/// <summary>
		/// Signed angle in degrees, positive for a left turn, from travelling along the first
		/// segment into the node it shares with the second, to leaving that node along the second.
		/// </summary>
		public double GetTurnToAngle(int FromRoadIndex, int ToRoadIndex)
		{
			Road from = Get(FromRoadIndex);
			Road to = Get(ToRoadIndex);
			bool fromEndsAtT = from.TNode == to.FNode || from.TNode == to.TNode;
			bool toStartsAtF = to.FNode == (fromEndsAtT ? from.TNode : from.FNode);
			tagSGNPoint a1 = fromEndsAtT ? from.From : from.To, a2 = fromEndsAtT ? from.To : from.From;
			tagSGNPoint b1 = toStartsAtF ? to.From : to.To, b2 = toStartsAtF ? to.To : to.From;
			return TurnAngle(a1, a2, b1, b2);
		}

		public tagSGNPoint GetPointByPortionLength(int RoadIndex, double PortionLength)
		{
			Road road = Get(RoadIndex);
			return PointAt(road, Math.Max(0, Math.Min(road.Length, PortionLength)));
		}

		#region INetworkSegmentsEditor
		public int get_FNode(int RoadIndex) { return Get(RoadIndex).FNode; }
		public int get_TNode(int RoadIndex) { return Get(RoadIndex).TNode; }
		public string get_RoadName(int RoadIndex) { return Get(RoadIndex).Name; }
		public void set_RoadName(int RoadIndex, string pVal) { Edit(RoadIndex).Name = pVal; }
		public double get_RoadLength(int RoadIndex) { return Get(RoadIndex).Length; }
		public void set_RoadLength(int RoadIndex, double pVal) { Edit(RoadIndex).Length = pVal; }
		public double get_RoadSpeed(int RoadIndex) { return Get(RoadIndex).Speed; }
		public void set_RoadSpeed(int RoadIndex, double pVal) { Edit(RoadIndex).Speed = pVal; }
		public SGN_RoadWayType get_RoadWay(int RoadIndex) { return Get(RoadIndex).Way; }
		public void set_RoadWay(int RoadIndex, SGN_RoadWayType pVal) { Edit(RoadIndex).Way = pVal; }
		public int get_RoadSourceID(int RoadIndex) { Get(RoadIndex); return RoadIndex; }
		public int get_RoadHierarchy(int RoadIndex) { return Get(RoadIndex).Hierarchy; }
		public void set_RoadHierarchy(int RoadIndex, int pVal) { Edit(RoadIndex).Hierarchy = pVal; }
		public double get_RoadWeight(int RoadIndex) { return Get(RoadIndex).Weight; }
		public void set_RoadWeight(int RoadIndex, double pVal) { Edit(RoadIndex).Weight = pVal; }

		// The stand-in's networks hold no turn rules: every segment has no turns.
		public int get_TurnCount(int RoadIndex) { Get(RoadIndex); return 0; }
		public SGN_SegmentTurnType get_TurnType(int RoadIndex, int TurnIndex) { throw NoTurn(RoadIndex, TurnIndex); }
		public void set_TurnType(int RoadIndex, int TurnIndex, SGN_SegmentTurnType pVal) { throw NoTurn(RoadIndex, TurnIndex); }
		public double get_TurnCost(int RoadIndex, int TurnIndex) { throw NoTurn(RoadIndex, TurnIndex); }
		public void set_TurnCost(int RoadIndex, int TurnIndex, double pVal) { throw NoTurn(RoadIndex, TurnIndex); }
		public int get_TurnNode(int RoadIndex, int TurnIndex) { throw NoTurn(RoadIndex, TurnIndex); }
		public int get_TurnTargetID(int RoadIndex, int TurnIndex) { throw NoTurn(RoadIndex, TurnIndex); }

		public bool OpenEditNrt()
		{
			_isEditing = true;
			return true;
		}

		public void CloseEditNrt()
		{
			_isEditing = false;
		}
		#endregion

		#region ISegmentPointsAgent
		public int get_PointCount(int RoadIndex)
		{
			Get(RoadIndex);
			return 2;
		}

		public tagSGNPoint get_Point(int RoadIndex, int PointIndex)
		{
			Road road = Get(RoadIndex);
			if (PointIndex < 0 || PointIndex > 1)
				throw new ArgumentOutOfRangeException("PointIndex");
			return PointIndex == 0 ? road.From : road.To;
		}
		#endregion

		internal Road Get(int RoadIndex)
		{
			if (RoadIndex < 1 || RoadIndex > _roads.Count)
				throw new COMException("Road index " + RoadIndex + " is not in the network.");
			return _roads[RoadIndex - 1];
		}

		/// <summary>
		/// Distance along the segment from its from-node to the point nearest the given point.
		/// </summary>
		internal static double Portion(Road road, tagSGNPoint p)
		{
			if (road.Length == 0)
				return 0;
			double dx = road.To.x - road.From.x, dy = road.To.y - road.From.y;
			double t = ((p.x - road.From.x) * dx + (p.y - road.From.y) * dy) / (dx * dx + dy * dy);
			return Math.Max(0, Math.Min(1, t)) * road.Length;
		}

		internal static tagSGNPoint PointAt(Road road, double portion)
		{
			double t = road.Length == 0 ? 0 : portion / road.Length;
			return new tagSGNPoint { x = road.From.x + (road.To.x - road.From.x) * t, y = road.From.y + (road.To.y - road.From.y) * t };
		}

		internal static double Distance(tagSGNPoint a, tagSGNPoint b)
		{
			return Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}

		/// <summary>
		/// Signed angle in degrees between direction a1-a2 and direction b1-b2, positive to the left.
		/// </summary>
		internal static double TurnAngle(tagSGNPoint a1, tagSGNPoint a2, tagSGNPoint b1, tagSGNPoint b2)
		{
			double angle = Math.Atan2(b2.y - b1.y, b2.x - b1.x) - Math.Atan2(a2.y - a1.y, a2.x - a1.x);
			angle = angle * 180 / Math.PI;
			while (angle > 180) angle -= 360;
			while (angle <= -180) angle += 360;
			return angle;
		}

		private Road Edit(int RoadIndex)
		{
			if (!_isEditing)
				throw new COMException("The network is not open for editing.");
			return Get(RoadIndex);
		}

		private static Exception NoTurn(int RoadIndex, int TurnIndex)
		{
			return new ArgumentOutOfRangeException("TurnIndex", "Road " + RoadIndex + " has no turn " + TurnIndex + ".");
		}

		private static tagSGNPoint Point(string x, string y)
		{
			return new tagSGNPoint { x = double.Parse(x, CultureInfo.InvariantCulture), y = double.Parse(y, CultureInfo.InvariantCulture) };
		}

		private static int Node(Dictionary<string, int> nodes, tagSGNPoint p)
		{
			string key = p.x.ToString("R", CultureInfo.InvariantCulture) + " " + p.y.ToString("R", CultureInfo.InvariantCulture);
			int id;
			if (!nodes.TryGetValue(key, out id))
			{
				id = nodes.Count;
				nodes.Add(key, id);
			}
			return id;
		}
	}
}
