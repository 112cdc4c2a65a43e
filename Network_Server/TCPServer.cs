using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Network_Server {
	// Holds all the pertinent server related information.
	public class TCPServer {
		#region Server Values
		/// <summary>
		/// These defaults are static and mutable. A Port element in the settings overwrites them
		/// for every instance and rebuilds the listener through Init.
		/// </summary>
		public static IPAddress DEFAULT_SERVER = IPAddress.Any;
		public static int DEFAULT_PORT = 48888;
		public static IPEndPoint DEFAULT_IP_END_POINT = new IPEndPoint(DEFAULT_SERVER, DEFAULT_PORT);

		internal DralaTec.ShortestPathGenerator _pSPG1 = null;
		internal DralaTec.SuperiorRouteGenerator _pSRG1 = null;
		internal DralaTec.VRPGenerator _pVRPG1 = null;
		internal DralaTec.ServiceAreaGenerator _pSAG1 = null;
		internal DralaTec.ClosestFacilityGenerator _pCFG1 = null;
		internal DralaTec.LocationAnalysisGenerator _pLAG1 = null;
		internal DralaTec.RouteFile _pRF1 = null;
		internal DralaTec.Flags _pFgs1 = null;
		internal DralaTec.Flags _pBrs1 = null;
		internal DralaTec.Flags _pFgs2 = null;
		internal DralaTec.Vehicles _pVes1 = null;

		internal bool _isUseLog = false;
		internal bool _isAutoClearBarriers = false;
		internal System.Diagnostics.EventLog eventLog1 = new System.Diagnostics.EventLog();
	
		internal int CurrentServiceNumber;
		/// <summary>
		/// These lists run in parallel, one entry per Service element in file order, so index i
		/// means the same service in each. Disabled services still get an entry in every list.
		/// </summary>
		internal System.Collections.Generic.List<int> _listServiceID = new System.Collections.Generic.List<int>();	//all service number
		internal System.Collections.Generic.List<DralaTec.RouteFile> _listRF1 = new System.Collections.Generic.List<DralaTec.RouteFile>(); //all service driver RouteFile per NRT
		internal System.Collections.Generic.List<string> list_NRT = new System.Collections.Generic.List<string>();			// all NRT path
		internal System.Collections.Generic.List<int> list_SegmentCount = new System.Collections.Generic.List<int>();
		internal System.Collections.Generic.List<RectangleD> list_Extent = new System.Collections.Generic.List<RectangleD>(); //every service boundary
		internal System.Collections.Generic.List<bool> list_IsEnable = new System.Collections.Generic.List<bool>();		// is service enable

		// Attribute Definition 
		internal RGType _RGType = RGType.ShortestPath;
		internal DralaTec.SGN_CostType _CostType1;
		internal DralaTec.SGN_ShortestPathType _ShortestPathType1;
		internal double _AStar1;
		internal bool _UseHierarchy1 = false;
		internal int _HierarchySearchCount1;
		internal bool _ReturnStartFlag1;
		internal bool _UseTimePenalty1 = false;
		/// <summary>
		/// Evaluates to 480.
		/// </summary>
		internal int _DefaultStartTime1 = 8 * 60;
		internal DralaTec.SGN_TSPType _TSPType1 = DralaTec.SGN_TSPType.SGN_TSP_STRAIGHT_DISTANCE;
		internal DralaTec.SGN_HeuristicType _HeuristicType1 = DralaTec.SGN_HeuristicType.SGN_HEURISTIC_SIMULATED_ANNEALING;
		internal double _EarlyTimeWeight1 = 10;
		internal double _LateTimeWeight1 = 100;
		internal int _IterationNumber1 = 1000;
		internal double _InitialTemperature1 = 500;
		internal int _CoolingFrequency1 = 10;
		internal double _CoolingRate1 = 0.9;
		internal int _PopulationSize1 = 10;
		internal double _CrossoverRate1 = 0.95;
		internal double _MutationRate1 = 0.05;
		internal bool _RecordFitness1 = false;
		internal double _OverLoadWeight1 = 100;
		internal double _TotalTimeWeight1 = 10;
		internal DralaTec.SGN_OverlapType _OverlapType1;
		internal DralaTec.SGN_LocationAnalysisType _LocationAnalysisType1 = DralaTec.SGN_LocationAnalysisType.SGN_MINIMUM_SPANNING_TREE;
		internal DralaTec.SGN_RouteType _RouteType1;
		internal bool _IsIncidentToFacility1 = false;

		internal ShapeType _exportShapeType = ShapeType.None;
		internal PointType _exportPointType = PointType.None;
		internal bool _isRoadIndex = true;
		internal bool _isRoadName = true;
		internal bool _isLength = true;
		internal bool _isTime = true;
		internal bool _isTurn = true;

		internal bool _isTurnNodePoint = false;
		internal SegmentType _exportSegmentType = SegmentType.None;
		
		internal string _tempFolder = "";

		/// <summary>
		/// Gate that lets one client be served at a time. The accept loop waits while this is false
		/// and forces it back to true after six one-second waits.
		/// </summary>
		internal bool _isAcceptConn = true;
		internal int _WaitCount = 0;
		#endregion

		#region Thread Variables
		private TcpListener m_server;					// the listener for accepting connections.
		private bool m_stopServer;						// flag for stopping the connection.
		private bool m_stopPurging;						// flag for stopping the auto purging.
		private Thread m_serverThread;					// the thread which is watining for new connection.
		private Thread m_purgingThread;					// the thread which is checking the socket listener.
		private ArrayList m_socketListenersList;		// the current list of the socket listeners.
		#endregion

		#region Constructors, Destructors
		// Default Constructor, initialize everything to default values.
		public TCPServer() { Init(DEFAULT_IP_END_POINT); }

		// Constructor to initialize the server with all the default
		// values expect the server IP which is determined from the
		// given <serverIP>.
		public TCPServer(IPAddress serverIP) { Init(new IPEndPoint(serverIP, DEFAULT_PORT)); }

		// Constructor to initialize the server with all the default
		// values expect the local port which is determined from the
		// given <port>.
		// This server will then server all its clients on the selected
		// port (given by <port>).
		public TCPServer(int port) { Init(new IPEndPoint(DEFAULT_SERVER, port)); }

		//Constructor to initialize the server with all the default values.
		//<serverIP> is the IP address of the server.
		//<port> is the port number which is used by the server.
		public TCPServer(IPAddress serverIP, int port) { Init(new IPEndPoint(serverIP, port)); }

		// Constructor to initialize the server with all the default values.
		// And the given IP end point.
		public TCPServer(IPEndPoint ipNport) { Init(ipNport); }

		// Destructor
		~TCPServer() { StopServer(); }
		#endregion

		// Initialize the server with the given local ip and listening port to accept connection.
		private void Init(IPEndPoint ipNport) {
			try {
				m_server = new TcpListener(ipNport);

				// Any failure here, including creating the file store folder, leaves m_server
				// null, so StartServer then returns false.
				if (!System.IO.Directory.Exists(TCPSocketListener.DEFAULT_FILE_STORE_LOC))
					System.IO.Directory.CreateDirectory(TCPSocketListener.DEFAULT_FILE_STORE_LOC);
			}
			catch (Exception) { m_server = null; }
		}

		// Initialize all server components by loading network data from manager xml.
		// <returns>True is success, false otherwise.</returns>
		public bool StartServer() {
			System.Xml.XmlTextReader textReader = null;
			try {
				if (m_server != null)
				{
					if (_isUseLog){
						// _isUseLog is read from the Log element further down. This entry is
						// written only if the flag was already set before StartServer ran.
						eventLog1.WriteEntry(Convert.ToString(NS_LogEventID.OnStart), System.Diagnostics.EventLogEntryType.Information, (int)NS_LogEventID.OnStart);
					}
					textReader = new System.Xml.XmlTextReader(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NS_Manager.xml"));
					// With no resolver, external entities and DTDs named in the settings file are
					// not fetched.
					textReader.XmlResolver = null;

					// Elements are applied in document order. A Log element that comes after the
					// Service elements leaves their log entries unwritten, and a Port element
					// rebuilds the listener before it is started below.
					while (textReader.Read()) {
						if (textReader.Name == "Service") {
							// FileName holds "id,path,enabled". A value with fewer fields or a bad
							// number throws, and since only COMException is caught below, the
							// exception leaves StartServer once the settings file is closed.
							string[] sArray = textReader.GetAttribute("FileName").Split(',');
							_listServiceID.Add(Convert.ToInt32(sArray[0]));
							list_NRT.Add(sArray[1]);
							// A missing file disables the service even when its enabled field is
							// true.
							if (!System.IO.File.Exists(sArray[1]) || !Convert.ToBoolean(sArray[2]))
								list_IsEnable.Add(false);
							else
								list_IsEnable.Add(true);

							if (_isUseLog)
								eventLog1.WriteEntry(Convert.ToString(NS_LogEventID.Construct_SNO3_Start), System.Diagnostics.EventLogEntryType.Information, (int)NS_LogEventID.Construct_SNO3_Start);
							RectangleD re = new RectangleD();

							// A RouteFile is created for every service so _listRF1 stays aligned,
							// but only enabled ones are opened.
							DralaTec.RouteFile RF1 = new DralaTec.RouteFileClass();
							// This reads the flag just added for this same service.
							if(list_IsEnable[list_IsEnable.Count-1])
							{
								RF1.Open(sArray[1]);
								re.Left = RF1.Boundary.left;
								re.Top = RF1.Boundary.top;
								re.Right = RF1.Boundary.right;
								re.Bottom = RF1.Boundary.bottom;

								if (_isUseLog)
									eventLog1.WriteEntry(Convert.ToString(NS_LogEventID.Construct_SNO3_Complete) + "\nSRC : " + AppDomain.CurrentDomain.BaseDirectory + "NS_Manager.xml\nService ID : " + sArray[0] + "\nNRT : " + sArray[1] +
									"\nSegment Count : " + Convert.ToString(RF1.SegmentCount) + "\nLeft : " + Convert.ToString(RF1.Boundary.left) + 
									"\nTop : " + Convert.ToString(RF1.Boundary.top) + "\nRight : " + Convert.ToString(RF1.Boundary.right) + "\nBottom : " + Convert.ToString(RF1.Boundary.bottom), 
									System.Diagnostics.EventLogEntryType.Information, (int)NS_LogEventID.Construct_SNO3_Complete);

								list_SegmentCount.Add(RF1.SegmentCount);
								list_Extent.Add(re);
							}
							else
							{
								if (_isUseLog)
									eventLog1.WriteEntry(sArray[1] + " file not exist, or service is not enable!", System.Diagnostics.EventLogEntryType.Warning);
								// A segment count of -1 and an all-zero extent mark a disabled
								// service.
								list_SegmentCount.Add(-1);
								list_Extent.Add(re);
							}
							_listRF1.Add(RF1);
						}

						if (textReader.Name == "Log")
							_isUseLog = Convert.ToBoolean(textReader.GetAttribute("IsUse"));

						if (textReader.Name == "Barriers")
							_isAutoClearBarriers = Convert.ToBoolean(textReader.GetAttribute("IsAutoClear"));

						if (textReader.Name == "Port") {
							DEFAULT_PORT = Convert.ToInt32(textReader.GetAttribute("Value"));
							DEFAULT_IP_END_POINT = new IPEndPoint(DEFAULT_SERVER, DEFAULT_PORT);
							Init(DEFAULT_IP_END_POINT);
						}

						if (textReader.Name == "RGType")
							_RGType = (RGType)Convert.ToInt32(textReader.GetAttribute("RGType"));
						if (textReader.Name == "CostType")
							_CostType1 = (DralaTec.SGN_CostType)Convert.ToInt32(textReader.GetAttribute("CostType"));
						if (textReader.Name == "UseTimePenalty")
							_UseTimePenalty1 = Convert.ToBoolean(Convert.ToInt32(textReader.GetAttribute("UseTimePenalty")));
						if (textReader.Name == "RouteType")
							_RouteType1 = (DralaTec.SGN_RouteType)Convert.ToInt32(textReader.GetAttribute("RouteType"));
						if (textReader.Name == "OverlapType")
							_OverlapType1 = (DralaTec.SGN_OverlapType)Convert.ToInt32(textReader.GetAttribute("OverlapType"));
						if (textReader.Name == "HeuristicType")
							_HeuristicType1 = (DralaTec.SGN_HeuristicType)Convert.ToInt32(textReader.GetAttribute("HeuristicType"));
						if (textReader.Name == "SPType")
							_ShortestPathType1 = (DralaTec.SGN_ShortestPathType)Convert.ToInt32(textReader.GetAttribute("SPType"));
						if (textReader.Name == "TSPType")
							_TSPType1 = (DralaTec.SGN_TSPType)Convert.ToInt32(textReader.GetAttribute("TSPType"));
						if (textReader.Name == "IsIncidentToFacility")
							_IsIncidentToFacility1 = Convert.ToBoolean(Convert.ToInt32(textReader.GetAttribute("IsIncidentToFacility")));

						if (textReader.Name == "ExportShapeType")
							_exportShapeType = (ShapeType)Convert.ToInt32(textReader.GetAttribute("ExportShapeType"));
						if (textReader.Name == "ExportPointFile")
							_exportPointType = (PointType)Convert.ToInt32(textReader.GetAttribute("ExportPointFile"));
						if (textReader.Name == "ExportSegmentFile")
							_exportSegmentType = (SegmentType)Convert.ToInt32(textReader.GetAttribute("ExportSegmentFile"));
						
						if (textReader.Name == "IsShowRoadIndex")
							_isRoadIndex = Convert.ToBoolean(textReader.GetAttribute("IsShowRoadIndex"));
						if (textReader.Name == "IsShowRoadName")
							_isRoadName = Convert.ToBoolean(textReader.GetAttribute("IsShowRoadName"));
						if (textReader.Name == "IsShowLength")
							_isLength = Convert.ToBoolean(textReader.GetAttribute("IsShowLength"));
						if (textReader.Name == "IsShowTime")
							_isTime = Convert.ToBoolean(textReader.GetAttribute("IsShowTime"));
						if (textReader.Name == "IsShowTurn")
							_isTurn = Convert.ToBoolean(textReader.GetAttribute("IsShowTurn"));
						if (textReader.Name == "TempFolder")
							_tempFolder = textReader.GetAttribute("TempFolder");
					}
					textReader.Close();
					if (_isUseLog)
			        {
						eventLog1.WriteEntry(Convert.ToString(NS_LogEventID.Construct_SNO3_Complete) + "\nSRC : " + AppDomain.CurrentDomain.BaseDirectory + "NS_Manager.xml\nUse Log : " + _isUseLog +
							"\nAuto Clear Barriers : " + _isAutoClearBarriers + "\nPort : " + DEFAULT_PORT, System.Diagnostics.EventLogEntryType.Information, (int)NS_LogEventID.Construct_SNO3_Complete);
			        }
					// With no Service elements the listener is never started. This error entry is
					// written whatever _isUseLog says.
					if (list_NRT.Count > 0)
					{
						// The first listed service becomes active whether or not it was opened.
						_pRF1 = _listRF1[0];											//select the first service

						// One set of containers is shared by all generator types. _pFgs1 serves as
						// stops, orders or facilities, and _pFgs2 as depots or incidents,
						// depending on _RGType.
						_pFgs1 = new DralaTec.FlagsClass();
						_pFgs2 = new DralaTec.FlagsClass();
						_pBrs1 = new DralaTec.FlagsClass();
						_pVes1 = new DralaTec.VehiclesClass();
						// Only the generator matching _RGType is created. The others stay null.
						if (_RGType == RGType.ShortestPath)
						{
							_pSPG1 = new DralaTec.ShortestPathGeneratorClass();
							_pSPG1.RouteFile = _pRF1;
							_pSPG1.Stops = _pFgs1;
							_pSPG1.Barriers = _pBrs1;
						}
						else if (_RGType == RGType.SuperiorRoutePlanning)
				        {
							_pSRG1 = new DralaTec.SuperiorRouteGeneratorClass();
							_pSRG1.RouteFile = _pRF1;
							_pSRG1.Stops = _pFgs1;
							_pSRG1.Barriers = _pBrs1;
				        }
						else if (_RGType == RGType.VehicleRoutingProblem)
				        {
							_pVRPG1 = new DralaTec.VRPGeneratorClass();
							_pVRPG1.RouteFile = _pRF1;
							_pVRPG1.Orders = _pFgs1;
							_pVRPG1.Depots = _pFgs2;
							_pVRPG1.Vehicles = _pVes1;
							_pVRPG1.Barriers = _pBrs1;
				        }
						else if (_RGType == RGType.ServiceArea)
				        {
							_pSAG1 = new DralaTec.ServiceAreaGeneratorClass();
							_pSAG1.RouteFile = _pRF1;
							_pSAG1.Facilities = _pFgs1;
							_pSAG1.Barriers = _pBrs1;
				        }
						else if (_RGType == RGType.ClosestFacilities)
				        {
							_pCFG1 = new DralaTec.ClosestFacilityGeneratorClass();
							_pCFG1.RouteFile = _pRF1;
							_pCFG1.Facilities = _pFgs1;
							_pCFG1.Incidents = _pFgs2;
							_pCFG1.Barriers = _pBrs1;
				        }
				        else if (_RGType == RGType.MinimumSpanningTree || _RGType == RGType.MedianProblem || _RGType == RGType.CenterProblem)
				        {
							// Three RGType values share this generator, and only
							// LocationAnalysisType tells them apart.
							_pLAG1 = new DralaTec.LocationAnalysisGeneratorClass();
							_pLAG1.RouteFile = _pRF1;
							_pLAG1.Stops = _pFgs1;
							_pLAG1.Barriers = _pBrs1;
							if (_RGType == RGType.MinimumSpanningTree)
							    _pLAG1.LocationAnalysisType = DralaTec.SGN_LocationAnalysisType.SGN_MINIMUM_SPANNING_TREE;
				            else if (_RGType == RGType.MedianProblem)
				                _pLAG1.LocationAnalysisType = DralaTec.SGN_LocationAnalysisType.SGN_MEDIAN;
				            else if (_RGType == RGType.CenterProblem)
				                _pLAG1.LocationAnalysisType = DralaTec.SGN_LocationAnalysisType.SGN_CENTER;
				        }

					}
					else {
						eventLog1.WriteEntry("OnStart fail, please intsert a network data and click on Save to start server!", System.Diagnostics.EventLogEntryType.Error);
						return (false);
					}

					// The list must exist before either thread starts, because both lock on it.
					m_socketListenersList = new ArrayList();
					m_server.Start();
					m_serverThread = new Thread(new ThreadStart(ServerThreadStart));
					m_serverThread.Start();
					m_purgingThread = new Thread(new ThreadStart(PurgingThreadStart));
					// Purging only checks for finished listeners every 10 seconds, so it runs
					// below the accept thread.
					m_purgingThread.Priority = ThreadPriority.Lowest;
					m_purgingThread.Start();

					return (true);
				}
				else {
					return (false);
				}
			}
			catch (System.Runtime.InteropServices.COMException) {
				if (_isUseLog)
					eventLog1.WriteEntry("Create SNO3 instance fail", System.Diagnostics.EventLogEntryType.Error);
				return (false);
			}
			finally {
				if (textReader != null)
					textReader.Close();
			}
		}

		// Stop the server.
		public void StopServer() {
			// Setting m_server to null further down makes a repeat call, including the one from
			// the finalizer, do nothing; so does a server that was never started.
			if (m_server != null && m_serverThread != null) {
				// set the stop flag, which will end the while loop
				// in the server thread
				m_stopServer = true;
				// stop the listener instance from listening
				m_server.Stop();
				// wait for the server thread to join till 1 second
				m_serverThread.Join(1000);
				// if the server thread did not join,
				// abort it
				if (m_serverThread.IsAlive == true) {
					// Runs only if the accept thread has not ended within the one-second join.
					m_serverThread.Abort();
				}

				// reset the thread
				m_serverThread = null;

				// purging thread
				m_stopPurging = true;
				m_purgingThread.Join(1000);
				if (m_purgingThread.IsAlive == true) {
					m_purgingThread.Abort();
				}
				m_purgingThread = null;

				// Set to null before the listeners are stopped, so a call from the finalizer
				// during this work skips the whole block.
				m_server = null;

				// stop all the current socket listeners
				StopAllSocketListeners();

				if (_isUseLog)
					eventLog1.WriteEntry(Convert.ToString(NS_LogEventID.Destruct_SNO3), System.Diagnostics.EventLogEntryType.Information, (int)NS_LogEventID.Destruct_SNO3);
				
				try {
					for (int i = 0; i < _listRF1.Count; i++) {
						// Only files that were opened at start are closed, using the same test as
						// StartServer.
						if (System.IO.File.Exists(list_NRT[i]) && list_IsEnable[i])
							_listRF1[i].Close();
					}
					list_IsEnable.Clear();
					list_NRT.Clear();
					list_SegmentCount.Clear();
					list_Extent.Clear();
					_listRF1.Clear();
						
				}
				catch (System.Runtime.InteropServices.COMException) {
					// errors while closing the route files are ignored
				}
			}
		}

		// Stops all current connections.
		private void StopAllSocketListeners() {
			// Runs after both worker threads were joined or aborted, so the list is walked without
			// the lock.
			foreach (TCPSocketListener listener in m_socketListenersList)
				listener.StopSocketListener();

			// remove all the entries
			m_socketListenersList.Clear();

			// nullify the list
			m_socketListenersList = null;
		}

		// A normal loop that accepts incoming connection.
		private void ServerThreadStart() {
			try {
				Socket clientSocket = null;
				TCPSocketListener client = null;

				while (m_stopServer == false) {
					try {
						// Blocks until a client connects. The connection is accepted before the
						// gate check, so a second client waits connected but unserved.
						clientSocket = m_server.AcceptSocket();
						_WaitCount = 0;
						while (_isAcceptConn == false) {
							if (_isUseLog)
								eventLog1.WriteEntry("Wait", System.Diagnostics.EventLogEntryType.Warning);
							System.Threading.Thread.Sleep(1000);
							_WaitCount++;
							// After more than five waits (about six seconds) the gate is forced
							// open. The next client then starts even if the previous one has not
							// let go.
							if (_WaitCount > 5) {
								_WaitCount = 0;
								_isAcceptConn = true;
							}
						}
						if (_isUseLog)
							eventLog1.WriteEntry(Convert.ToString(NS_LogEventID.Socket_Open), System.Diagnostics.EventLogEntryType.Information, (int)NS_LogEventID.Socket_Open);
						// Closes the gate for the following connection until something sets
						// _isAcceptConn to true or the wait above runs out.
						_isAcceptConn = false;
						_WaitCount = 0;

						client = new TCPSocketListener(clientSocket);
						client._owner_TCPServer = this;

						// lock to avoid race conditions.
						lock (m_socketListenersList) {
							m_socketListenersList.Add(client);
						}

						client.StartSocketListener();
					}
					catch (SocketException) {
						// when the listener stops listening for client
						// it will throw a socket exception
						m_stopServer = true;
					}
				}
			}
			catch (Exception) {
			}
		}

		// This method removes all the socket listeners which has been marked for deletion.
		private void PurgingThreadStart() {
			try {
				while (m_stopPurging == false) {
					// create the array listto hold the sucket litsners
					// which are marked for deletion
					ArrayList removeList = new ArrayList();
					int i;

					lock (m_socketListenersList) {
						// mark all the entries for deletion
						foreach (TCPSocketListener sockListener in m_socketListenersList) {
							// Finished listeners are stopped and removed while the lock is held,
							// so the accept thread cannot add to the list in between.
							if (sockListener.IsMarkedForDeletion()) {
								removeList.Add(sockListener);
								// stop the listeners before disposing
								sockListener.StopSocketListener();
							}
						}

						// remove all the entries in the list
						for (i = 0; i < removeList.Count; i++)
							m_socketListenersList.Remove(removeList[i]);
					}

					// nullify the list
					removeList = null;

					// sleep for the specified time before
					// looping through the socket listeners
					Thread.Sleep(10000);
				}
			}
			catch (Exception) {
			}
		}
	}
}
