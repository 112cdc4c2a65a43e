using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Network_Server;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Starts the Network Server as its service does, on settings and networks of the tests' own:
	/// a block whose east side is short but slow and whose west side is long but fast, a second
	/// network to switch to, and a service whose file is missing.
	/// </summary>
	public class NetworkServerFixture : IDisposable
	{
		public const int Port = 48931;
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "ns-tests-" + Guid.NewGuid().ToString("N"));
		public string TempFolder { get { return Path.Combine(Folder, "temp"); } }
		public string LogFolder { get { return Path.Combine(Folder, "log"); } }
		public string BlockFile { get { return Path.Combine(Folder, "block.txt"); } }
		private readonly NetworkServer _service = new NetworkServer();

		public NetworkServerFixture()
		{
			Directory.CreateDirectory(TempFolder);
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + LogFolder);
			File.WriteAllLines(BlockFile, new[]
			{
				"# fromX,fromY,toX,toY,name,speed,way,weight",
				"0,0,1000,0,South Road,50,0,1",
				"1000,0,1000,1000,East Road,10,0,1",
				"0,1000,1000,1000,North Road,50,0,1",
				"0,0,-500,500,West Road,100,0,1",
				"-500,500,0,1000,West Road,100,0,1",
				"1000,1000,2000,1000,One Way,50,1,3",
				"2000,1000,2000,0,Back Lane,50,0,1",
				"2000,0,1000,0,Back Lane,50,0,1",
			});
			File.WriteAllLines(Path.Combine(Folder, "harbour.txt"), new[] { "5000,5000,5300,5000,Quay Road,30,0,1", "5300,5000,5300,5200,Dock Lane,20,0,1" });
			File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NS_Manager.xml"),
				"<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<NS_Manager>\n<Log IsUse=\"True\"/>\n"
				+ "<Service FileName=\"1," + BlockFile + ",True\"/>\n"
				+ "<Service FileName=\"2," + Path.Combine(Folder, "harbour.txt") + ",True\"/>\n"
				+ "<Service FileName=\"3," + Path.Combine(Folder, "missing.txt") + ",True\"/>\n"
				+ "<Barriers IsAutoClear=\"True\"/>\n<Port Value=\"" + Port + "\"/>\n"
				+ "<TempFolder TempFolder=\"" + TempFolder + "\"/>\n</NS_Manager>\n");
			Invoke("OnStart", new object[] { new string[0] });
		}

		public void Dispose()
		{
			Invoke("OnStop", new object[0]);
			Directory.Delete(Folder, true);
		}

		/// <summary>
		/// The TCP server the service started.
		/// </summary>
		public TCPServer Server
		{
			get { return (TCPServer)typeof(NetworkServer).GetField("_server", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_service); }
		}

		private void Invoke(string method, object[] args)
		{
			typeof(NetworkServer).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_service, args);
		}

		/// <summary>
		/// Sends one request (header line, the command lines, [EOF]) and returns every byte the
		/// server answers until it falls silent.
		/// </summary>
		public static byte[] RequestBytes(params string[] lines)
		{
			using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
			{
				socket.Connect("127.0.0.1", Port);
				socket.Send(Encoding.ASCII.GetBytes("SNO3\r\n" + string.Concat(lines.Select(l => l + "\r\n")) + "[EOF]\r\n"));
				MemoryStream answer = new MemoryStream();
				byte[] buffer = new byte[65536];
				while (socket.Poll(answer.Length == 0 ? 3000000 : 500000, SelectMode.SelectRead))
				{
					int n = socket.Receive(buffer);
					if (n == 0)
						break;
					answer.Write(buffer, 0, n);
				}
				return answer.ToArray();
			}
		}

		public static string Request(params string[] lines)
		{
			return Encoding.Unicode.GetString(RequestBytes(lines));
		}

		/// <summary>
		/// Sends commands that answer nothing, closed by one that answers, so that the request
		/// ends as soon as the server has run them.
		/// </summary>
		public static void Set(params string[] lines)
		{
			Assert.Equal("True", Request(lines.Concat(new[] { "GetIsUseLogEvent," }).ToArray()));
		}
	}

	[CollectionDefinition("Network Server")]
	public class NetworkServerCollection : ICollectionFixture<NetworkServerFixture>
	{
	}
}
