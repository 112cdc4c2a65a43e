// Stand-in for the routing engine's search (DralaTec), which can't be had here: the one shortest
// path search that every generator of the stand-in uses. Cost is the length for distance, or the
// driving time in minutes (length / speed) for time; one-way roads are honoured, and roads
// holding a barrier, closed roads and roads with no speed are not driven.
using System;
using System.Collections.Generic;

namespace DralaTec
{
	internal class Network
	{
		private readonly RouteFileClass _file;
		private readonly SGN_CostType _costType;
		private readonly HashSet<int> _barred = new HashSet<int>();
		private readonly List<int>[] _roadsAtNode;

		public Network(RouteFile file, SGN_CostType costType, Flags barriers)
		{
			_file = (RouteFileClass)file;
			_costType = costType;
			for (int i = 0; barriers != null && i < barriers.Count; i++)
				_barred.Add(barriers.get_Flag(i).RoadIndex);
			_roadsAtNode = new List<int>[_file.NodeCount];
			for (int n = 0; n < _roadsAtNode.Length; n++)
				_roadsAtNode[n] = new List<int>();
			for (int r = 1; r <= _file.SegmentCount; r++)
			{
				_roadsAtNode[_file.Get(r).FNode].Add(r);
				_roadsAtNode[_file.Get(r).TNode].Add(r);
			}
		}

		/// <summary>
		/// Minutes to drive a length of the road, or the length itself, by the cost type.
		/// </summary>
		public double Cost(int road, double length)
		{
			return _costType == SGN_CostType.SGN_COST_TIME ? Minutes(road, length) : length;
		}

		/// <summary>
		/// The cheapest route from one flag to another, or null when there is none.
		/// </summary>
		public RouteClass Path(Flag from, Flag to)
		{
			if (!IsOpen(from.RoadIndex) || !IsOpen(to.RoadIndex))
				return null;
			double[] cost;
			int[] via;
			Search(from, out cost, out via);
			RouteFileClass.Road target = _file.Get(to.RoadIndex);
			double toPortion = RouteFileClass.Portion(target, to.Position);
			double fromPortion = RouteFileClass.Portion(_file.Get(from.RoadIndex), from.Position);

			double best = double.PositiveInfinity;
			int lastNode = -1;
			if (from.RoadIndex == to.RoadIndex && Allows(to.RoadIndex, toPortion >= fromPortion))
				best = Cost(to.RoadIndex, Math.Abs(toPortion - fromPortion));
			if (Allows(to.RoadIndex, true) && cost[target.FNode] + Cost(to.RoadIndex, toPortion) < best)
			{
				best = cost[target.FNode] + Cost(to.RoadIndex, toPortion);
				lastNode = target.FNode;
			}
			if (Allows(to.RoadIndex, false) && cost[target.TNode] + Cost(to.RoadIndex, target.Length - toPortion) < best)
			{
				best = cost[target.TNode] + Cost(to.RoadIndex, target.Length - toPortion);
				lastNode = target.TNode;
			}
			if (double.IsPositiveInfinity(best))
				return null;

			List<RouteSegmentClass> segments = new List<RouteSegmentClass>();
			if (lastNode == -1)
			{
				segments.Add(Part(to.RoadIndex, fromPortion, toPortion));
			}
			else
			{
				segments.Add(Part(to.RoadIndex, lastNode == target.FNode ? 0 : target.Length, toPortion));
				int node = lastNode;
				while (via[node] != 0)
				{
					int r = Math.Abs(via[node]);
					RouteFileClass.Road road = _file.Get(r);
					segments.Add(via[node] > 0 ? Part(r, 0, road.Length) : Part(r, road.Length, 0));
					node = via[node] > 0 ? road.FNode : road.TNode;
				}
				RouteFileClass.Road start = _file.Get(from.RoadIndex);
				segments.Add(Part(from.RoadIndex, fromPortion, node == start.FNode ? 0 : start.Length));
			}
			segments.Reverse();
			RouteClass route = new RouteClass();
			foreach (RouteSegmentClass segment in segments)
				if (segment.Length > 0 || segments.Count == 1)
					route.Add(segment);
			route.Cost = best;
			return route;
		}

		/// <summary>
		/// The roads that can be driven in full from the flag within the given cost, with the
		/// flag's own road, each in the direction it is driven.
		/// </summary>
		public RouteClass Reach(Flag from, double range)
		{
			RouteClass area = new RouteClass();
			if (!IsOpen(from.RoadIndex))
				return area;
			double[] cost;
			int[] via;
			Search(from, out cost, out via);
			RouteFileClass.Road own = _file.Get(from.RoadIndex);
			area.Add(Part(from.RoadIndex, 0, own.Length));
			for (int r = 1; r <= _file.SegmentCount; r++)
			{
				RouteFileClass.Road road = _file.Get(r);
				if (r == from.RoadIndex)
					continue;
				if (Allows(r, true) && cost[road.FNode] + Cost(r, road.Length) <= range)
					area.Add(Part(r, 0, road.Length));
				else if (Allows(r, false) && cost[road.TNode] + Cost(r, road.Length) <= range)
					area.Add(Part(r, road.Length, 0));
			}
			return area;
		}

		/// <summary>
		/// Dijkstra's search from a flag over the nodes: the cost to reach each node, and the road
		/// it is reached by (positive when driven from its from-node, negative when driven from its
		/// to-node, 0 for the ends of the flag's own road and for unreached nodes).
		/// </summary>
		private void Search(Flag from, out double[] cost, out int[] via)
		{
			int count = _roadsAtNode.Length;
			cost = new double[count];
			via = new int[count];
			bool[] done = new bool[count];
			for (int n = 0; n < count; n++)
				cost[n] = double.PositiveInfinity;
			RouteFileClass.Road start = _file.Get(from.RoadIndex);
			double portion = RouteFileClass.Portion(start, from.Position);
			if (Allows(from.RoadIndex, false))
				cost[start.FNode] = Cost(from.RoadIndex, portion);
			if (Allows(from.RoadIndex, true))
				cost[start.TNode] = Math.Min(cost[start.TNode], Cost(from.RoadIndex, start.Length - portion));

			while (true)
			{
				int node = -1;
				for (int n = 0; n < count; n++)
					if (!done[n] && !double.IsPositiveInfinity(cost[n]) && (node == -1 || cost[n] < cost[node]))
						node = n;
				if (node == -1)
					break;
				done[node] = true;
				foreach (int r in _roadsAtNode[node])
				{
					RouteFileClass.Road road = _file.Get(r);
					bool forward = road.FNode == node;
					int next = forward ? road.TNode : road.FNode;
					if (!Allows(r, forward) || done[next])
						continue;
					double c = cost[node] + Cost(r, road.Length);
					if (c < cost[next])
					{
						cost[next] = c;
						via[next] = forward ? r : -r;
					}
				}
			}
		}

		private RouteSegmentClass Part(int road, double fromPortion, double toPortion)
		{
			double length = Math.Abs(toPortion - fromPortion);
			return new RouteSegmentClass { RoadIndex = road, FromPortion = fromPortion, ToPortion = toPortion, Length = length, Time = Minutes(road, length) };
		}

		private double Minutes(int road, double length)
		{
			return length / (_file.Get(road).Speed * 1000 / 60);
		}

		private bool IsOpen(int road)
		{
			return road >= 1 && road <= _file.SegmentCount && !_barred.Contains(road);
		}

		/// <summary>
		/// Whether the road may be driven from its from-node to its to-node (forward) or back.
		/// </summary>
		private bool Allows(int road, bool forward)
		{
			RouteFileClass.Road r = _file.Get(road);
			if (!IsOpen(road) || r.Speed <= 0 || r.Way == SGN_RoadWayType.SGN_ROADWAY_NONE)
				return false;
			return r.Way == SGN_RoadWayType.SGN_ROADWAY_BOTH || (r.Way == SGN_RoadWayType.SGN_ROADWAY_FROM_TO) == forward;
		}
	}
}
