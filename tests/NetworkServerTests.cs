/*
 * Socket-level tests of the server that NetworkServerFixture starts. The shared collection runs
 * them one at a time against a single server. Before each test the constructor resets the service,
 * the generator type and the cost type with Set, since other tests change them. The tests cover
 * the service list, segment lookups, service switching, property changes, segment edits, listener
 * shutdown and logging.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Network_Server;
using Xunit;
using static Tests.NetworkServerFixture;

namespace Tests
{
	[Collection("Network Server")]
	public class NetworkServerTests
	{
		private readonly NetworkServerFixture _server;

		public NetworkServerTests(NetworkServerFixture server)
		{
			_server = server;
			Set("ChangeDB,1,False,", "ModifyRGType,0,", "ModifyProperty,Finder,CostType,0,");
		}

		[Fact]
		public void GetNetworkServiceListsEachServiceAndMarksTheMissingFile()
		{
			// Each service gives ID, file name, segment count, then the extent as minX, maxY,
			// maxX, minY. For example, block.txt spans x -500..2000 and y 0..1000. An unreadable
			// file gives -1 and zeros.
			Assert.Equal("1,block.txt,8,-500,1000,2000,0,2,harbour.txt,2,5000,5200,5300,5000,3,missing.txt,-1,0,0,0,0",
				Request("GetNetworkService,"));
		}

		[Fact]
		public void FindSegmentAnswersByPointAndByIndexFromTheNetwork()
		{
			// Segments are numbered from 1 in file order. The point 990,500 lies 10 from East
			// Road, the second line. Fields are index, name, way, speed, weight.
			Assert.Equal("2,East Road,0,10,1", Request("FindSegment,990,500,"));
			Assert.Equal("6,One Way,1,50,3", Request("FindSegment,6,"));
			// block.txt has 8 segments, so index 9 gives the default -1 answer.
			Assert.Equal("-1,,-1,-1,-1", Request("FindSegment,9,"));
		}

		[Fact]
		public void ChangeDBSwitchesToAKnownServiceOnly()
		{
			Assert.Equal("1,Quay Road,0,30,1", Request("ChangeDB,2,False,", "FindSegment,1,"));
			// Service 7 is unknown, so the service chosen on the line before (harbour) stays.
			Assert.EndsWith("harbour.txt", Request("ChangeDB,7,False,", "GetNRTFilePath,"));
			Assert.Equal(_server.BlockFile, Request("ChangeDB,1,False,", "GetNRTFilePath,"));
		}

		[Fact]
		public void ModifyPropertyNamesTheChangedSetting()
		{
			Assert.Equal("Shortest Path Type: SGN_SP_MANY_TO_ONE", Request("ModifyProperty,Finder,SPType,2,"));
			Assert.Equal("IsShowTurn: False", Request("ModifyProperty,Export,IsShowTurn,False,"));
			Assert.Contains("Service ID: 2\nRouteGenerator Type: ServiceArea\nCost Type: SGN_COST_TIME",
				Request("ModifyProperty,Finder,Properties,1,4,1,0,0,0,0,3,1,0,0,480,False,0,10,100,False,100,10,1000,False,500,10,0.9,10,0.95,0.05,"));
			Assert.EndsWith("harbour.txt", Request("GetNRTFilePath,"));
		}

		[Fact]
		public void ModifyRoadSegmentIsSeenByTheNextLookUp()
		{
			// Edits made in one request are visible to FindSegment in the same request. The next
			// line restores the file's values so other tests see the original network.
			Assert.Equal("8,Back Lane,2,35,4", Request("ModifyRoadSegment,8,Way,2,", "ModifyRoadSegment,8,Speed,35,", "ModifyRoadSegment,8,Weight,4,", "FindSegment,8,"));
			Set("ModifyRoadSegment,8,Way,0,", "ModifyRoadSegment,8,Speed,50,", "ModifyRoadSegment,8,Weight,1,");
		}

		[Fact]
		public void AClientThatHangsUpEndsItsListener()
		{
			// Port 0 lets the OS choose a free port. Stopping the listener after AcceptSocket
			// leaves the accepted socket open for TCPSocketListener.
			TcpListener accept = new TcpListener(IPAddress.Loopback, 0);
			accept.Start();
			Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			client.Connect((IPEndPoint)accept.LocalEndpoint);
			TCPSocketListener listener = new TCPSocketListener(accept.AcceptSocket());
			accept.Stop();
			listener.StartSocketListener();
			client.Close();
			Assert.True(SpinWait.SpinUntil(listener.IsMarkedForDeletion, 5000));
		}

		[Fact]
		public void AServerThatWasNeverStartedStops()
		{
			// Port + 2 is not the fixture's port; StopServer on a server never started must not
			// throw.
			new TCPServer(Port + 2).StopServer();
		}

		[Fact]
		public void StepsAreWrittenToTheEventLog()
		{
			// The fixture sets MONO_EVENTLOG_TYPE to a local folder, so logged events appear as
			// files under LogFolder.
			Assert.Equal("True", Request("GetIsUseLogEvent,"));
			Assert.NotEmpty(Directory.GetFiles(_server.LogFolder, "*", SearchOption.AllDirectories));
		}
	}
}
