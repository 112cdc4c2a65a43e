/*
 * Solves routes on the fixture's block network over the socket protocol. Each request sends Flag,
 * Flag2 or Barrier lines followed by RouteGenerator. Solve first sets the generator type, then
 * strips the temp-folder prefix, leaving three numbers to compare with hand-worked values. The
 * constructor resets the service, cost, TSP and route types before each test. The last tests
 * export results, fetch them with GetFile and GetFile2, and check that paths leading out of the
 * temp folder are refused.
 */
using System.IO;
using System.Text;
using Xunit;
using static Tests.NetworkServerFixture;

namespace Tests
{
	/// <summary>
	/// Each route generator type solved by the server on the fixture's block network. From A on
	/// South Road to B on North Road the east way is 2000 long but slow, the west way 2414 long
	/// but fast.
	/// </summary>
	[Collection("Network Server")]
	public class RouteGeneratorTests
	{
		private const string A = "500,0", B = "500,1000";
		private readonly NetworkServerFixture _server;

		public RouteGeneratorTests(NetworkServerFixture server)
		{
			_server = server;
			Set("ChangeDB,1,False,", "ModifyProperty,Finder,CostType,0,", "ModifyProperty,Finder,TSPType,1,", "ModifyProperty,Finder,RouteType,0,");
		}

		private static string Flag(string point, string rest = "0,0,0,0,0,")
		{
			return "Flag," + point + ",-1,-1,-1,-1," + rest;
		}

		private string Solve(int rgType, params string[] lines)
		{
			Set("ModifyRGType," + rgType + ",");
			string[] all = new string[lines.Length + 1];
			lines.CopyTo(all, 0);
			all[lines.Length] = "RouteGenerator,";
			string answer = Request(all);
			// The answer starts with the temp folder, a backslash and a comma, hence the extra 2
			// characters cut off.
			Assert.StartsWith(_server.TempFolder + "\\,", answer);
			return answer.Substring(_server.TempFolder.Length + 2);
		}

		[Fact]
		public void ShortestPathTakesTheShorterWayUntilABarrierOrTheCostTypeChoosesTheOther()
		{
			// The east way is 500 + 1000 + 500 = 2000; the west way is 500 + 707 + 707 + 500 =
			// 2414.
			Assert.Equal("2000,7,1", Solve(0, Flag(A), Flag(B)));
			// The barrier at 1000,500 closes East Road, leaving the west way.
			Assert.Equal("2414,2,1", Solve(0, "Barrier,1000,500,-1,-1,-1,-1,", Flag(A), Flag(B)));
			Request("ModifyProperty,Finder,CostType,1,");
			// CostType 1 takes the faster way: West Road's speed is 100 against East Road's 10,
			// though it is 414 longer.
			Assert.Equal("2414,2,1", Solve(0, Flag(A), Flag(B)));
		}

		[Fact]
		public void NoRouteIsFoundToAFlagOnAClosedRoad()
		{
			// B itself lies on the closed point, so no route exists.
			Assert.Equal("-1,-1,0", Solve(0, "Barrier,500,1000,-1,-1,-1,-1,", Flag(A), Flag(B)));
		}

		[Fact]
		public void SuperiorRoutePlanningVisitsTheNearestStopFirstUnlessTheOrderIsAppointed()
		{
			Assert.Equal("3000,8,1", Solve(1, Flag(A), Flag("1500,1000"), Flag(B)));
			Request("ModifyProperty,Finder,TSPType,0,");
			// TSPType 0 doubles the total on the same three stops, from 3000 to 6000.
			Assert.Equal("6000,16,1", Solve(1, Flag(A), Flag("1500,1000"), Flag(B)));
		}

		[Fact]
		public void VehicleRoutingGivesEachOrderToTheNearestDepotsVehicle()
		{
			// 2814 matches 2 × (707 + 100 + 500 + 100). That is (-500,500) via 0,0 to (100,0), and
			// (2000,500) via 2000,0 to (1900,0), each driven both ways.
			Assert.Equal("2814,2,2", Solve(2, "Flag2,-500,500,-1,-1,-1,-1,", "Flag2,2000,500,-1,-1,-1,-1,",
				Flag("100,0", "0,0,1,1,"), Flag("1900,0", "0,0,1,1,")));
		}

		[Fact]
		public void ClosestFacilitiesRouteEachIncidentToItsNearestFacilities()
		{
			// With 1, only the 400 along North Road from (900,1000) to B counts. With 2, the route
			// from (100,0) by the west way is added: 400 + 100 + 1414 + 500 = 2414.
			Assert.Equal("400,0,1", Solve(3, Flag("100,0"), Flag("900,1000"), "Flag2," + B + ",-1,-1,-1,-1,1,0,"));
			Assert.Equal("2414,2,2", Solve(3, Flag("100,0"), Flag("900,1000"), "Flag2," + B + ",-1,-1,-1,-1,2,0,"));
		}

		[Fact]
		public void ServiceAreaHoldsTheRoadsReachableWithinTheLargestRangeAndExportsItsPolygon()
		{
			// Within 600 of A, at the middle of the 1000-long South Road, all of South Road is
			// reached.
			Assert.Equal("1000,1,1", Solve(4, Flag(A, "0,0,0,0,1,600,")));
			// Within 1600 the whole roads reached are South 1000, East 1000 (ending at 1500), the
			// first West Road 707 (ending at 1207) and Back Lane from 1000,0 to 2000,0 (ending at
			// 1500): 3707. The exported polygon joins their end points.
			Assert.Equal("3707,8,1", Solve(4, Flag(A, "0,0,0,0,2,600,1600,")));
			Request(Flag(A, "0,0,0,0,1,1600,"), "RouteGenerator,", "ExportToPolygon,area.shp,");
			Assert.Equal("POLYGON((-500 500,0 0,2000 0,1000 1000,-500 500))\n", Encoding.Default.GetString(RequestBytes("GetFile2,area.txt,")));
		}

		[Fact]
		public void LocationAnalysisJoinsTheStopsByTreeOrFromTheirCenter()
		{
			string[] stops = { Flag("100,0"), Flag("400,0"), Flag("900,0"), Flag("1500,0") };
			// Every stop is on the x axis; joining them as a tree spans 100 to 1500, which is
			// 1400.
			Assert.Equal("1400,1,3", Solve(5, stops));
			// 1900 matches the distances from (400,0): 300 + 0 + 500 + 1100.
			Assert.Equal("1900,2,3", Solve(6, stops));
			Request("ModifyProperty,Finder,RouteType,1,");
			Assert.Equal("3800,4,3", Solve(7, stops));
		}

		[Fact]
		public void ExportedFilesComeBackThroughGetFileAndGetFile2()
		{
			Set("ModifyRGType,0,");
			Request(Flag(A), Flag(B), "RouteGenerator,", "ExportSegmentToFile2,seg.txt,True,True,True,True,True,True,0,", "ExportPointToFile2,pts.txt,0,", "ExportToPolyline,route.txt,");
			// The time column is in minutes: 500 at speed 50 gives 500 / 1000 / 50 × 60 = 0.6, and
			// East Road's 1000 at 10 gives 6.
			Assert.Equal("1;South Road;500;0.6;90;1000 0\n2;East Road;1000;6;90;1000 1000\n3;North Road;500;0.6;0;500 1000\n",
				Encoding.Default.GetString(RequestBytes("GetFile,0,seg.txt,")));
			Assert.Equal("500,0\n1000,0\n1000,1000\n500,1000\n", Encoding.Default.GetString(RequestBytes("GetFile,0,pts.txt,")));
			Assert.Equal("0,1", Encoding.Default.GetString(RequestBytes("GetFile,0,SERIndex.txt,")));
			Assert.Equal("LINESTRING(500 0,1000 0,1000 1000,500 1000)\n", Encoding.Default.GetString(RequestBytes("GetFile2,route.txt,")));
		}

		[Fact]
		public void FilesOutsideTheTempFolderAreNeitherWrittenNorSent()
		{
			Set("ModifyRGType,0,");
			// The export's path climbs out of the temp folder, so no file may appear in the
			// fixture folder above it.
			Request(Flag(A), Flag(B), "RouteGenerator,", "ExportToPolyline,../escaped.txt,");
			Assert.False(File.Exists(Path.Combine(_server.Folder, "escaped.txt")));
			// block.txt exists, but it lies outside the temp folder, so nothing is sent; a missing
			// file also gives an empty answer.
			Assert.Empty(RequestBytes("GetFile2,../block.txt,"));
			Assert.Empty(RequestBytes("GetFile,0,missing.txt,"));
		}
	}
}
