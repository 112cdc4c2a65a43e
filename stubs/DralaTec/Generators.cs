// Stand-in for the routing engine's route generators (DralaTec), which can't be had here. Every
// generator solves with the stand-in's one shortest path search (Network) and only chooses what
// to connect; the heuristic settings are kept as set, the stand-in needs no heuristic.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DralaTec
{
	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A4001"), CoClass(typeof(SA_ParametersClass))]
	public interface SA_Parameters : IHeuristicParameters
	{
		double SA_InitialTemparature { get; set; }
		int SA_CoolingFrequency { get; set; }
		double SA_CoolingRate { get; set; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A4002"), CoClass(typeof(GA_ParametersClass))]
	public interface GA_Parameters : IHeuristicParameters
	{
		int GA_PopulationSize { get; set; }
		double GA_CrossoverRate { get; set; }
		double GA_MutationRate { get; set; }
	}

	public class SA_ParametersClass : SA_Parameters
	{
		public int IterationNumber { get; set; }
		public bool RecordFitnessValue { get; set; }
		public double SA_InitialTemparature { get; set; }
		public int SA_CoolingFrequency { get; set; }
		public double SA_CoolingRate { get; set; }
	}

	public class GA_ParametersClass : GA_Parameters
	{
		public int IterationNumber { get; set; }
		public bool RecordFitnessValue { get; set; }
		public int GA_PopulationSize { get; set; }
		public double GA_CrossoverRate { get; set; }
		public double GA_MutationRate { get; set; }
	}

	/// <summary>
	/// The settings of the generators that plan a tour.
	/// </summary>
	public interface ITourSettings
	{
		SGN_HeuristicType HeuristicType { get; set; }
		IHeuristicParameters HeuristicParameters { get; set; }
		bool UseTimePenalty { get; set; }
		double EarlyTimeWeight { get; set; }
		double LateTimeWeight { get; set; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A4003"), CoClass(typeof(ShortestPathGeneratorClass))]
	public interface ShortestPathGenerator : IRouteGenerator
	{
		Flags Stops { get; set; }
		Flags Barriers { get; set; }
		SGN_ShortestPathType ShortestPathType { get; set; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A4004"), CoClass(typeof(SuperiorRouteGeneratorClass))]
	public interface SuperiorRouteGenerator : IRouteGenerator, ITourSettings
	{
		Flags Stops { get; set; }
		Flags Barriers { get; set; }
		SGN_TSPType TSPType { get; set; }
		bool ReturnStartFlag { get; set; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A4005"), CoClass(typeof(VRPGeneratorClass))]
	public interface VRPGenerator : IRouteGenerator, ITourSettings
	{
		Flags Orders { get; set; }
		Flags Depots { get; set; }
		Vehicles Vehicles { get; set; }
		Flags Barriers { get; set; }
		double OverLoadWeight { get; set; }
		double TotalTimeWeight { get; set; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A4006"), CoClass(typeof(ServiceAreaGeneratorClass))]
	public interface ServiceAreaGenerator : IRouteGenerator
	{
		Flags Facilities { get; set; }
		Flags Barriers { get; set; }
		SGN_OverlapType OverlapType { get; set; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A4007"), CoClass(typeof(ClosestFacilityGeneratorClass))]
	public interface ClosestFacilityGenerator : IRouteGenerator
	{
		Flags Facilities { get; set; }
		Flags Incidents { get; set; }
		Flags Barriers { get; set; }
		bool IsIncidentToFacility { get; set; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A4008"), CoClass(typeof(LocationAnalysisGeneratorClass))]
	public interface LocationAnalysisGenerator : ILocationAnalysisGenerator
	{
		Flags Stops { get; set; }
		Flags Barriers { get; set; }
		SGN_LocationAnalysisType LocationAnalysisType { get; set; }
		SGN_RouteType RouteType { get; set; }
	}

	public abstract class RouteGeneratorBase
	{
		public RouteFile RouteFile { get; set; }
		public double AStarWeight { get; set; }
		public int DefaultStartTime { get; set; }
		public bool UseHierarchy { get; set; }
		public int HierarchySearchCount { get; set; }
		public bool RecordSegments { get; set; }
		public Flags Stops { get; set; }
		public Flags Barriers { get; set; }
		public SGN_HeuristicType HeuristicType { get; set; }
		public IHeuristicParameters HeuristicParameters { get; set; }
		public bool UseTimePenalty { get; set; }
		public double EarlyTimeWeight { get; set; }
		public double LateTimeWeight { get; set; }

		public RouteResult Solve(SGN_CostType CostType)
		{
			RouteResultClass result = new RouteResultClass();
			Connect(new Network(RouteFile, CostType, Barriers), result);
			return result;
		}

		private protected abstract void Connect(Network network, RouteResultClass result);

		/// <summary>
		/// One route through the flags in the given order, or null when a leg has no route.
		/// </summary>
		private protected static RouteClass Through(Network network, IList<Flag> stops)
		{
			return Join(Enumerable.Range(1, stops.Count - 1).Select(i => network.Path(stops[i - 1], stops[i])));
		}

		/// <summary>
		/// One route driving the legs one after another, or null when a leg is missing.
		/// </summary>
		private protected static RouteClass Join(IEnumerable<RouteClass> legs)
		{
			RouteClass route = new RouteClass();
			foreach (RouteClass leg in legs)
			{
				if (leg == null)
					return null;
				route.Append(leg);
			}
			return route;
		}

		private protected static void AddRoute(RouteResultClass result, RouteClass route, int fromFlagID, int toFlagID)
		{
			if (route != null)
				result.Add(route, fromFlagID, toFlagID);
		}

		private protected static double CostOf(RouteClass route)
		{
			return route == null ? double.PositiveInfinity : route.Cost;
		}
	}

	public class ShortestPathGeneratorClass : RouteGeneratorBase, ShortestPathGenerator
	{
		public SGN_ShortestPathType ShortestPathType { get; set; }

		private protected override void Connect(Network network, RouteResultClass result)
		{
			if (Stops.Count > 1)
				AddRoute(result, Through(network, Enumerable.Range(0, Stops.Count).Select(i => Stops.get_Flag(i)).ToList()), 0, Stops.Count - 1);
		}
	}

	public class SuperiorRouteGeneratorClass : RouteGeneratorBase, SuperiorRouteGenerator
	{
		public SGN_TSPType TSPType { get; set; }
		public bool ReturnStartFlag { get; set; }

		/// <summary>
		/// Visits the stops nearest first by straight distance from the first stop, or in the
		/// given order, keeping the last stop last when the TSP type says so.
		/// </summary>
		private protected override void Connect(Network network, RouteResultClass result)
		{
			if (Stops.Count < 2)
				return;
			List<int> left = Enumerable.Range(1, Stops.Count - 1).ToList();
			List<int> order = new List<int> { 0 };
			if (TSPType == SGN_TSPType.SGN_TSP_KEEP_LAST)
				left.Remove(Stops.Count - 1);
			while (left.Count > 0)
			{
				tagSGNPoint here = Stops.get_Flag(order[order.Count - 1]).Position;
				int next = TSPType == SGN_TSPType.SGN_TSP_APPOINT_ORDER ? left[0]
					: left.OrderBy(i => Stops.get_Flag(i).DistanceTo(here)).First();
				order.Add(next);
				left.Remove(next);
			}
			if (TSPType == SGN_TSPType.SGN_TSP_KEEP_LAST)
				order.Add(Stops.Count - 1);
			if (ReturnStartFlag)
				order.Add(0);
			AddRoute(result, Through(network, order.Select(i => Stops.get_Flag(i)).ToList()), order[0], order[order.Count - 1]);
		}
	}

	public class VRPGeneratorClass : RouteGeneratorBase, VRPGenerator
	{
		public Flags Orders { get; set; }
		public Flags Depots { get; set; }
		public Vehicles Vehicles { get; set; }
		public double OverLoadWeight { get; set; }
		public double TotalTimeWeight { get; set; }

		/// <summary>
		/// Gives each order to the vehicle whose start depot is nearest to it, then drives each
		/// vehicle from its start depot through its orders to its end depot.
		/// </summary>
		private protected override void Connect(Network network, RouteResultClass result)
		{
			List<int>[] assigned = new List<int>[Vehicles.Count];
			for (int v = 0; v < assigned.Length; v++)
				assigned[v] = new List<int>();
			for (int o = 0; o < Orders.Count; o++)
			{
				int best = -1;
				double bestCost = double.PositiveInfinity;
				for (int v = 0; v < assigned.Length; v++)
				{
					double cost = CostOf(network.Path(Depots.get_Flag(Vehicles.get_Vehicle(v).StartDepot), Orders.get_Flag(o)));
					if (cost < bestCost)
					{
						bestCost = cost;
						best = v;
					}
				}
				if (best >= 0)
					assigned[best].Add(o);
			}
			for (int v = 0; v < assigned.Length; v++)
			{
				if (assigned[v].Count == 0)
					continue;
				Vehicle vehicle = Vehicles.get_Vehicle(v);
				List<Flag> stops = new List<Flag> { Depots.get_Flag(vehicle.StartDepot) };
				stops.AddRange(assigned[v].Select(o => Orders.get_Flag(o)));
				stops.Add(Depots.get_Flag(vehicle.EndDepot));
				AddRoute(result, Through(network, stops), vehicle.StartDepot, vehicle.EndDepot);
			}
		}
	}

	public class ServiceAreaGeneratorClass : RouteGeneratorBase, ServiceAreaGenerator
	{
		public Flags Facilities { get; set; }
		public SGN_OverlapType OverlapType { get; set; }

		/// <summary>
		/// One route a facility, holding every road reachable within its largest range.
		/// </summary>
		private protected override void Connect(Network network, RouteResultClass result)
		{
			for (int f = 0; f < Facilities.Count; f++)
			{
				Facility facility = (Facility)Facilities.get_Flag(f);
				double range = 0;
				for (int i = 0; i < facility.RangeCount; i++)
					range = Math.Max(range, facility.GetRange(i));
				RouteClass area = network.Reach(facility, range);
				if (area.SegmentCount > 0)
				{
					int number = result.Add(area, f, f);
					FacilityClass stored = facility as FacilityClass;
					if (stored != null)
						stored.RouteNumber = number;
				}
			}
		}
	}

	public class ClosestFacilityGeneratorClass : RouteGeneratorBase, ClosestFacilityGenerator
	{
		public Flags Facilities { get; set; }
		public Flags Incidents { get; set; }
		public bool IsIncidentToFacility { get; set; }

		/// <summary>
		/// Routes each incident with its nearest facilities (as many as it targets, within its
		/// range when it has one), from the incident or to it by IsIncidentToFacility.
		/// </summary>
		private protected override void Connect(Network network, RouteResultClass result)
		{
			for (int i = 0; i < Incidents.Count; i++)
			{
				Incident incident = (Incident)Incidents.get_Flag(i);
				List<KeyValuePair<int, RouteClass>> found = new List<KeyValuePair<int, RouteClass>>();
				for (int f = 0; f < Facilities.Count; f++)
				{
					RouteClass route = IsIncidentToFacility ? network.Path(incident, Facilities.get_Flag(f)) : network.Path(Facilities.get_Flag(f), incident);
					if (route != null && (incident.Range <= 0 || route.Cost <= incident.Range))
						found.Add(new KeyValuePair<int, RouteClass>(f, route));
				}
				IncidentClass stored = incident as IncidentClass;
				if (stored != null)
					stored.Facilities.Clear();
				foreach (KeyValuePair<int, RouteClass> pair in found.OrderBy(p => p.Value.Cost).Take(Math.Max(1, incident.TargetFacilitiesCount)))
				{
					if (stored != null)
						stored.Facilities.Add(pair.Key);
					if (IsIncidentToFacility)
						AddRoute(result, pair.Value, i, pair.Key);
					else
						AddRoute(result, pair.Value, pair.Key, i);
				}
			}
		}
	}

	public class LocationAnalysisGeneratorClass : RouteGeneratorBase, LocationAnalysisGenerator
	{
		public SGN_LocationAnalysisType LocationAnalysisType { get; set; }
		public SGN_RouteType RouteType { get; set; }

		/// <summary>
		/// The minimum spanning tree joining the stops, or routes from the center (least maximum
		/// cost) or the median (least total cost) stop to every other stop, and back again when
		/// the route type says so.
		/// </summary>
		private protected override void Connect(Network network, RouteResultClass result)
		{
			int n = Stops.Count;
			RouteClass[,] paths = new RouteClass[n, n];
			for (int a = 0; a < n; a++)
				for (int b = 0; b < n; b++)
					if (a != b)
						paths[a, b] = network.Path(Stops.get_Flag(a), Stops.get_Flag(b));

			if (LocationAnalysisType == SGN_LocationAnalysisType.SGN_MINIMUM_SPANNING_TREE)
			{
				List<int> tree = new List<int> { 0 };
				while (n > 0 && tree.Count < n)
				{
					int from = -1, to = -1;
					foreach (int a in tree)
						for (int b = 0; b < n; b++)
							if (!tree.Contains(b) && CostOf(paths[a, b]) < (from < 0 ? double.PositiveInfinity : CostOf(paths[from, to])))
							{
								from = a;
								to = b;
							}
					if (from < 0)
						break;
					tree.Add(to);
					AddRoute(result, paths[from, to], from, to);
				}
				return;
			}

			int best = -1;
			double bestValue = double.PositiveInfinity;
			for (int a = 0; a < n; a++)
			{
				IEnumerable<double> costs = Enumerable.Range(0, n).Where(b => b != a).Select(b => CostOf(paths[a, b]));
				double value = LocationAnalysisType == SGN_LocationAnalysisType.SGN_CENTER ? costs.DefaultIfEmpty(0).Max() : costs.Sum();
				if (value < bestValue)
				{
					bestValue = value;
					best = a;
				}
			}
			for (int b = 0; b < n && best >= 0; b++)
			{
				if (b == best)
					continue;
				RouteClass route = RouteType == SGN_RouteType.SGN_GO_THERE_AND_BACK
					? Join(new[] { paths[best, b], paths[b, best] })
					: paths[best, b];
				AddRoute(result, route, best, b);
			}
		}
	}
}
