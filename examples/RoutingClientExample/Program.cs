/*
 * Sets routing properties on the Network Server at the host and port given as the two arguments,
 * and prints its network file path and two road segments. It then checks whether the license
 * registers, and writes a two-road line file and its buffer to the temp folder.
 */
using System;
using System.IO;
using Routing_Service;
using SGDataAccess;
using SGSFCOMS;
using SuperObjects2;

namespace RoutingClientExample
{
	/// <summary>
	/// Sets a few properties of a running Network Server, looks up road segments, and buffers a
	/// small feature class of its own.
	/// Usage: RoutingClientExample.exe host port
	/// </summary>
	static class Program
	{
		static void Main(string[] args)
		{
			RoutePropertyHandler properties = new RoutePropertyHandler(args[0], Convert.ToInt32(args[1]));
			properties.ServiceID = 1;
			properties.CostType = CostType.Time;
			properties.RouteType = RouteType.Go_There;
			properties.IsShowTurn = true;
			Console.WriteLine("Network file: " + RouteFile.GetNRTFilePath());
			// The coordinate lookup has no catch, so a socket or parse failure ends the program
			// here. The index lookup below instead prints a default segment with index -1.
			Print("Segment nearest (50, 2)", RouteFile.GetRoadSegment(50.0, 2.0));
			Print("Segment 6", RouteFile.GetRoadSegment(6));
			try
			{
				// This constructor does nothing but register the license, so a refusal shows up as
				// the caught exception.
				new RouteFile();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				Console.WriteLine("new RouteFile() refused: " + e.Message);
			}

			GeoFileFeatureClass roads = new GeoFileFeatureClass();
			roads.CreateFile(Path.Combine(Path.GetTempPath(), "example_roads.geo"), SGOGeometryType.SGO_LINESTRING, new Fields());
			GeometryFactory factory = new GeometryFactoryClass();
			// The two lines meet at (100 0), forming one L-shaped path 200 units long.
			foreach (string wkt in new[] { "LINESTRING(0 0,100 0)", "LINESTRING(100 0,100 100)" })
			{
				IFeatureEdit road = roads.CreateFeature();
				road.Geometry = factory.CreateFromWKT(wkt, null);
				road.Update();
			}
			string output = Path.Combine(Path.GetTempPath(), "example_buffer.geo");
			IFeatureClass buffer = new BufferAnalysis().FeatureClassBuffer(roads, 10, 15, output);
			Console.WriteLine("Buffer written to " + output + ": " + buffer.Search(null).NextFeature().Geometry.ExportToWKT());
		}

		static void Print(string title, RoadSegment segment)
		{
			Console.WriteLine(title + ": index " + segment.Index + ", " + segment.Name + ", way " + segment.Way + ", speed " + segment.Speed + ", weight " + segment.Weight);
		}
	}
}
