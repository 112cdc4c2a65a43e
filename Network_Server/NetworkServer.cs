using System.ServiceProcess;

namespace Network_Server
{
	/// <summary>
	/// The Windows service that runs the TCP server on the settings in NS_Manager.xml.
	/// </summary>
	public class NetworkServer : ServiceBase
	{
		private TCPServer _server;

		public NetworkServer()
		{
			this.ServiceName = "NetworkServer";
		}

		protected override void OnStart(string[] args)
		{
			this._server = new TCPServer();
			// EventLog.WriteEntry needs a source; the server logs under the service's own name.
			this._server.eventLog1.Source = this.ServiceName;
			this._server.eventLog1.Log = this.ServiceName;
			this._server.StartServer();
		}

		protected override void OnStop()
		{
			this._server.StopServer();
		}
	}
}
