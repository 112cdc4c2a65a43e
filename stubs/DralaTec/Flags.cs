// Stand-in for the routing engine's flags, vehicles and time windows (DralaTec), which can't be
// had here: plain containers that keep what the caller sets.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DralaTec
{
	/// <summary>
	/// A flag placed on a road segment: its position, the segment's road index and the side of
	/// the road it is approached from.
	/// </summary>
	public interface Flag : IFlag
	{
		tagSGNPoint Position { get; set; }
		int RoadIndex { get; set; }
		int CurbApproach { get; set; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A2001"), CoClass(typeof(StopClass))]
	public interface Stop : Flag
	{
		int Duration { get; set; }
		double Weight { get; set; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A2002"), CoClass(typeof(FacilityClass))]
	public interface Facility : Flag, IFacility
	{
		int RangeCount { get; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A2003"), CoClass(typeof(OrderClass))]
	public interface Order : Flag, IOrder
	{
		int Duration { get; set; }
		double Weight { get; set; }
		double Delivery { get; set; }
		double Pickup { get; set; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A2004"), CoClass(typeof(IncidentClass))]
	public interface Incident : Flag, IIncident
	{
		int TargetFacilitiesCount { get; set; }
		double Range { get; set; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A2005"), CoClass(typeof(DepotClass))]
	public interface Depot : Flag
	{
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A2006"), CoClass(typeof(BarrierClass))]
	public interface Barrier : Flag
	{
	}

	public class FlagClass : Flag
	{
		private tagSGNPoint _position;

		public string Name { get; set; } = "";
		public TimeWindows TimeWindows { get; set; } = new TimeWindowsClass();
		public tagSGNPoint Position { get { return _position; } set { _position = value; } }
		public int RoadIndex { get; set; } = -1;
		public int CurbApproach { get; set; }

		public void Offset(double x, double y)
		{
			_position.x += x;
			_position.y += y;
		}

		public double DistanceTo(tagSGNPoint ToPoint)
		{
			return RouteFileClass.Distance(_position, ToPoint);
		}
	}

	public class StopClass : FlagClass, Stop
	{
		public int Duration { get; set; }
		public double Weight { get; set; }
	}

	public class FacilityClass : FlagClass, Facility
	{
		private readonly List<double> _ranges = new List<double>();

		/// <summary>
		/// Index of the route the last solve made for this facility, -1 before.
		/// </summary>
		internal int RouteNumber = -1;

		public int RangeCount { get { return _ranges.Count; } }
		public void AddRange(double newVal) { _ranges.Add(newVal); }
		public double GetRange(int RangeIndex) { return _ranges[RangeIndex]; }
		public void RemoveAllRange() { _ranges.Clear(); }

		public int GetRouteNumber(int RangeIndex)
		{
			GetRange(RangeIndex);
			return RouteNumber;
		}
	}

	public class OrderClass : FlagClass, Order
	{
		public int Duration { get; set; }
		public double Weight { get; set; }
		public double Delivery { get; set; }
		public double Pickup { get; set; }
	}

	public class IncidentClass : FlagClass, Incident
	{
		/// <summary>
		/// The facilities the last solve routed this incident to, nearest first.
		/// </summary>
		internal readonly List<int> Facilities = new List<int>();

		public int TargetFacilitiesCount { get; set; } = 1;
		public double Range { get; set; }
		public int GetFacility(int Index) { return Facilities[Index]; }
	}

	public class DepotClass : FlagClass, Depot
	{
	}

	public class BarrierClass : FlagClass, Barrier
	{
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A2007"), CoClass(typeof(FlagsClass))]
	public interface Flags : IFlags, _IFlagsEvents_Event
	{
		int Count { get; }
		Flag get_Flag(int Index);
	}

	public class FlagsClass : Flags
	{
		private readonly List<Flag> _flags = new List<Flag>();

		public int Count { get { return _flags.Count; } }
		public Flag get_Flag(int Index) { return _flags[Index]; }
		public void Add(IFlag Flag) { _flags.Add((Flag)Flag); }
		public void InsertAt(int Index, IFlag Flag) { _flags.Insert(Index, (Flag)Flag); }
		public void RemoveAt(int Index) { _flags.RemoveAt(Index); }
		public void RemoveAll() { _flags.Clear(); }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A2008"), CoClass(typeof(VehicleClass))]
	public interface Vehicle
	{
		int StartDepot { get; set; }
		int EndDepot { get; set; }
	}

	public class VehicleClass : Vehicle
	{
		public int StartDepot { get; set; }
		public int EndDepot { get; set; }
	}

	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A2009"), CoClass(typeof(VehiclesClass))]
	public interface Vehicles
	{
		int Count { get; }
		Vehicle get_Vehicle(int Index);
		void Add(Vehicle Vehicle);
		void RemoveAll();
	}

	public class VehiclesClass : Vehicles
	{
		private readonly List<Vehicle> _vehicles = new List<Vehicle>();

		public int Count { get { return _vehicles.Count; } }
		public Vehicle get_Vehicle(int Index) { return _vehicles[Index]; }
		public void Add(Vehicle Vehicle) { _vehicles.Add(Vehicle); }
		public void RemoveAll() { _vehicles.Clear(); }
	}

	/// <summary>
	/// Time windows in minutes from midnight, each a start and an end.
	/// </summary>
	[ComImport, Guid("8E0F7C38-2C1B-4B53-9E43-0D6B7E1A200A"), CoClass(typeof(TimeWindowsClass))]
	public interface TimeWindows
	{
		int Count { get; }
		void AddTimeWindow(int StartTime, int EndTime);
	}

	public class TimeWindowsClass : TimeWindows
	{
		private readonly List<int[]> _windows = new List<int[]>();

		public int Count { get { return _windows.Count; } }

		public void AddTimeWindow(int StartTime, int EndTime)
		{
			if (EndTime < StartTime)
				throw new ArgumentException("A time window ends before it starts.");
			_windows.Add(new[] { StartTime, EndTime });
		}
	}
}
