/*
 * Tests the Routing_Service client against the fixture's server, with a handler on the fixture's
 * port and ServiceID 1 for each test. The tests check that property setters reach the TCPServer,
 * that segments can be found by point and by index, that an absent index or server gives default
 * answers, and that constructing RouteFile throws a COMException.
 */
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using Routing_Service;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The client library against the Network Server the fixture started.
	/// </summary>
	[Collection("Network Server")]
	public class RoutingServiceTests
	{
		private readonly NetworkServerFixture _server;
		private readonly RoutePropertyHandler _properties = new RoutePropertyHandler("localhost", NetworkServerFixture.Port);

		public RoutingServiceTests(NetworkServerFixture server)
		{
			_server = server;
			_properties.ServiceID = 1;
		}

		[Fact]
		public void PropertySettersChangeWhatTheServerUses()
		{
			_properties.ShortestPathType = ShortestPathType.Many_To_One;
			// The setter must have reached the running server, as its field shows.
			Assert.Equal(DralaTec.SGN_ShortestPathType.SGN_SP_MANY_TO_ONE, _server.Server._ShortestPathType1);
			_properties.ServiceID = 2;
			Assert.Equal(Path.Combine(_server.Folder, "harbour.txt"), RouteFile.GetNRTFilePath());
		}

		[Fact]
		public void RoadSegmentsAreLookedUpByPointAndByIndex()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			// de-DE writes decimals with a comma, which would clash with the comma-separated
			// request, so the lookup must still find East Road at 990.5,500.5.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			RoadSegment nearest = RouteFile.GetRoadSegment(990.5, 500.5);
			CultureInfo.CurrentCulture = culture;
			Assert.Equal(new object[] { 2, "East Road", 0, 10.0, 1.0 }, new object[] { nearest.Index, nearest.Name, nearest.Way, nearest.Speed, nearest.Weight });
			RoadSegment oneWay = RouteFile.GetRoadSegment(6);
			Assert.Equal(new object[] { 6, "One Way", 1, 50.0, 3.0 }, new object[] { oneWay.Index, oneWay.Name, oneWay.Way, oneWay.Speed, oneWay.Weight });
		}

		[Fact]
		public void AnIndexTheNetworkLacksGivesTheDefaultSegment()
		{
			RoadSegment missing = RouteFile.GetRoadSegment(9);
			Assert.Equal(new object[] { -1, "", -1, -1.0, -1.0 }, new object[] { missing.Index, missing.Name, missing.Way, missing.Speed, missing.Weight });
		}

		[Fact]
		public void AServerThatIsNotListeningGivesDefaultAnswers()
		{
			// The test relies on this new handler on Port + 1, where nothing listens, deciding
			// where the static RouteFinder and RouteFile calls connect.
			new RoutePropertyHandler("localhost", NetworkServerFixture.Port + 1);
			Assert.False(RouteFinder.NConnect());
			// With no server, the lookups fall back to index -1 and an empty path instead of
			// throwing.
			Assert.Equal(-1, RouteFile.GetRoadSegment(1).Index);
			Assert.Equal("", RouteFile.GetNRTFilePath());
		}

		[Fact]
		public void ARouteFileIsRefusedWithoutALicence()
		{
			// Construction itself must fail, before any route call is made.
			Assert.Throws<COMException>(() => new RouteFile());
		}
	}
}
