/*
 * Serves one client TCP connection on its own thread. It reads bytes, splits them into
 * CRLF-terminated lines and runs each line as a command against state held by the owning
 * TCPServer: flag, barrier and vehicle collections, solver settings and the current route file.
 * The first line clears the collections and moves the session to DATA_READ. Later lines are
 * comma-split commands that add solver inputs, change settings, run a solve into _RR1, export
 * results into the server's temp folder or send files back. Most replies collect in
 * str_returnValue, which is sent when an "[EOF]" line arrives. A 15-second timer stops the
 * listener when no data arrived between two ticks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net.Sockets;

namespace Network_Server
{
	/// <summary>
	/// Summary description for TCPSocketListener.
	/// </summary>
	public class TCPSocketListener
	{
		/// <summary>
		/// Only stores the accepted socket; no thread runs until StartSocketListener is called.
		/// _owner_TCPServer must be assigned before the first line is processed, because every
		/// command handler and every error path reads settings or the event log from it.
		/// </summary>
		public TCPSocketListener(Socket clientSocket)
		{
			m_clientSocket = clientSocket;
		}
		/// <summary>
		/// The finalizer reuses StopSocketListener, which does nothing once m_clientSocket has been
		/// cleared, so a listener that was already stopped is not stopped twice.
		/// </summary>
		~TCPSocketListener()
		{
			StopSocketListener();
		}
		/// <summary>
		/// Starts the read loop on a new thread only when a socket is present; with a null socket
		/// the call does nothing and the listener never processes data.
		/// </summary>
		public void StartSocketListener()
		{
			if(m_clientSocket != null)
			{
				m_clientListenerThread = new System.Threading.Thread(new System.Threading.ThreadStart(SocketListenerThreadStart));
				m_clientListenerThread.Start();
			}
		}
		/// <summary>
		/// Body of the listener thread. It receives up to 1024 bytes at a time, feeds them to
		/// ParseReceiveBuffer, and repeats until m_stopClient is set. That flag can be set here on
		/// a read failure, by StopSocketListener, or indirectly by the inactivity timer.
		/// </summary>
		private void SocketListenerThreadStart()
		{
			int	sizeOfBuffer = 0;		// The number of bytes read into the buffer

			Byte[] byteBuffer = new Byte[1024];// The buffer into which data is read
			
			// Both timestamps start equal. If no Receive completes before the first tick 15
			// seconds later, CheckClientCommInterval still sees them equal and stops the listener.
			m_lastReceiveDateTime = System.DateTime.Now;
			m_currentReceiveDateTime = System.DateTime.Now;
			System.Threading.TimerCallback timerCheckClientCommInterval = new System.Threading.TimerCallback(CheckClientCommInterval);
			// Due time and period are both 15000 ms, so the check runs at 15 s, 30 s, 45 s and so
			// on. It runs on a thread-pool thread, concurrently with this loop.
			System.Threading.Timer timerDocheckClientCommInterval = new System.Threading.Timer(timerCheckClientCommInterval, null,15000,15000);
			while(!m_stopClient)
			{
				try
				{
					if(byteBuffer == null)
					{
						byteBuffer = new Byte[1024];
					}
					// The socket becomes null when StopSocketListener runs on another thread while
					// this loop is between reads. The session then ends the same way as after a
					// failed read.
					if(m_clientSocket == null)
					{
						m_stopClient = true;
						m_markedForDeletion = true;
						m_processState = STATE.FILE_CLOSED;

						break;
					}
				
					try
					{
						// Receive blocks until data arrives or the socket is closed. One call may
						// return part of a line or several lines, which is why parsing keeps a
						// carry-over buffer.
						sizeOfBuffer = m_clientSocket.Receive(byteBuffer);
						// Zero bytes means the client closed the connection; that ends the loop
						// as a failed read does.
						if(sizeOfBuffer == 0)
						{
							throw new System.Net.Sockets.SocketException((int)System.Net.Sockets.SocketError.Shutdown);
						}
					}
					catch(Exception)
					{
						m_stopClient = true;
						m_markedForDeletion = true;
						m_processState = STATE.FILE_CLOSED;

						break;
					}

					// Records the time of the latest successful read. The timer compares this with
					// m_lastReceiveDateTime to detect an idle client.
					m_currentReceiveDateTime = System.DateTime.Now;
	
					// Only the first sizeOfBuffer bytes are valid. The rest of the 1024-byte
					// buffer still holds bytes from earlier reads and must not be parsed.
					ParseReceiveBuffer(byteBuffer,sizeOfBuffer);

	
				}
				catch(System.Net.Sockets.SocketException)
				{
					// This handler stops the loop and marks the listener for deletion but, unlike
					// the inner handler, leaves m_processState unchanged.
					m_stopClient = true;
					m_markedForDeletion = true;
				}

				// Pauses 250 ms between reads. Data sent in the meantime waits in the socket's
				// receive buffer and arrives in the next Receive, possibly as several lines at
				// once.
				System.Threading.Thread.Sleep(250);
			}

			// Disables the timer so CheckClientCommInterval is not invoked again after the loop
			// has ended.
			timerDocheckClientCommInterval.Change(System.Threading.Timeout.Infinite , System.Threading.Timeout.Infinite);
			timerDocheckClientCommInterval = null;
		}
		/// <summary>
		/// Can be called by the owner, by the finalizer or from the timer thread. The socket is
		/// closed first so that a Receive blocked on the listener thread fails and the loop can
		/// exit. The thread then gets up to 1000 ms to finish before it is aborted.
		/// </summary>
		public void StopSocketListener()
		{
			if(m_clientSocket != null)
			{
				this.m_stopClient = true;
				m_clientSocket.Close();

				m_clientListenerThread.Join(1000);
				// If the listener is still running after the one-second wait, for example inside a
				// long solve, it is aborted rather than waited for indefinitely.
				if(m_clientListenerThread.IsAlive)
				{
					m_clientListenerThread.Abort();
				}
				m_clientListenerThread = null;
				// Clearing the socket makes later calls, including the one from the finalizer,
				// skip all of this work.
				m_clientSocket = null;
				m_markedForDeletion = true;
			}
		}
		/// <summary>
		/// Lets the owning server poll for listeners whose session has ended, through [EOF], a read
		/// error, a stop or inactivity, so it can discard them.
		/// </summary>
		public bool IsMarkedForDeletion()
		{
			return m_markedForDeletion;
		}
		/// <summary>
		/// Reassembles CRLF-terminated lines from raw receive buffers and passes each complete
		/// line, terminator included, to ProcessClientData. Text after the last CRLF stays in
		/// m_oneLineBuf for the next call. Example: a buffer holding "Flag,1\r\nVeh" processes
		/// "Flag,1\r\n" and keeps "Veh". The next buffer "icle,\r\n" then completes "Vehicle,\r\n".
		/// </summary>
		private void ParseReceiveBuffer(Byte[] byteBuffer,int size)
		{       
		try
		{
			string oneLine ;		// The line of text most recently read
			int newlinePos   ;		// Index of newline character in oneLine
			string strReadIn;

			// Decodes as ASCII, so any byte above 127 becomes '?' before command parsing.
			strReadIn = System.Text.Encoding.ASCII.GetString(byteBuffer, 0, size);

			do{
				newlinePos = strReadIn.IndexOf("\r\n");
				if (newlinePos != -1) 
				{
					// Joins any partial text carried over from the previous receive with this
					// chunk up to and including the CRLF. The "+ 2" keeps the terminator in the
					// line.
					m_oneLineBuf = m_oneLineBuf.Append(strReadIn,0,newlinePos + 2);

					oneLine = m_oneLineBuf.ToString();

					
					
					ProcessClientData(oneLine);
					// The accumulator is emptied after each complete line so that the next line
					// starts fresh.
					m_oneLineBuf.Remove(0,m_oneLineBuf.Length);					

					// Drops the consumed line and its CRLF. The loop then searches the remainder
					// for the next terminator, so several lines in one receive are handled in
					// order.
					strReadIn = strReadIn.Substring(newlinePos + 2,strReadIn.Length - newlinePos - 2);
				
				} 
				else 
				{
					// No terminator is left. The remainder is kept as the start of the next line
					// and the loop ends because newlinePos is -1.
					m_oneLineBuf = m_oneLineBuf.Append(strReadIn);
				}

			}while(newlinePos != -1);
		}
		catch(Exception ex)
		{
			// Any parsing error is logged when logging is enabled, and the owning server is told
			// it may accept connections again. Text already in m_oneLineBuf is kept.
			if(this._owner_TCPServer._isUseLog == true)
			{
				this._owner_TCPServer.eventLog1.WriteEntry("ParseReceiveBuffer(): " + ex.ToString(),System.Diagnostics.EventLogEntryType.Error);
			}
				this._owner_TCPServer._isAcceptConn = true;					

		}
		}
		/// <summary>
		/// Runs one complete line through the session state machine. FILE_NAME_READ consumes only
		/// the first line and resets shared inputs. DATA_READ interprets commands. FILE_CLOSED
		/// ignores everything. Exceptions from any handler are caught below, logged with the
		/// offending line, and do not end the session.
		/// </summary>
		private void ProcessClientData(string oneLine)
		{
			int n;

			try
			{
				switch(m_processState) 
				{

					// The first line of a session is handled here whatever it contains. Only its
					// length matters.
					case STATE.FILE_NAME_READ:
						this.m_processState = STATE.DATA_READ;

						n = oneLine.Length;

						// A length of 2 or less means an empty line, since the CRLF is included.
						// An empty first line closes the session, so every later command is
						// ignored.
						if( n <= 2) 
						{ 
							this.m_processState = STATE.FILE_CLOSED;
							n = -1;
						} 
						else 
						{
							try
							{
								// Clears the stops, second flags and vehicles left on the shared
								// server by earlier sessions. Barriers are cleared only when
								// _isAutoClearBarriers is set, so barriers can carry over from one
								// connection to the next.
								this._owner_TCPServer._pFgs1.RemoveAll();
								this._owner_TCPServer._pFgs2.RemoveAll();
								this._owner_TCPServer._pVes1.RemoveAll();
						
								if(this._owner_TCPServer._isAutoClearBarriers == true)
								{
									this._owner_TCPServer._pBrs1.RemoveAll();
								}
								// Starts the reply empty, so handlers that append or check for an
								// empty reply begin from a known state.
								this.str_returnValue = "";
							}
							catch(Exception)
							{
								// If clearing the shared collections fails, the session is closed
								// and all further lines from this client are ignored.
								this.m_processState = STATE.FILE_CLOSED;
								n= -1;							
								
							}

						}

						break;

					case STATE.DATA_READ:

						// Compared in upper case, so "sno3" or "Sno3" lines are accepted and do
						// nothing.
						if( oneLine.ToUpper().Equals("SNO3\r\n")) 
						{

						} 
						else if( oneLine.ToUpper().Equals("[EOF]\r\n")) 
						{
							

							try
							{
								// "[EOF]" (matched case-insensitively) sends the accumulated reply
								// and ends the session. Commands sent after it are ignored.
								GoResponse();
							}
							catch(System.Net.Sockets.SocketException ex)
							{
								// Only send failures are handled here. Other exceptions from
								// GoResponse reach the outer handler of this method.
								if(this._owner_TCPServer._isUseLog == true)
								{
									this._owner_TCPServer.eventLog1.WriteEntry("Network Server Return Fail!\n" + ex.ToString(),System.Diagnostics.EventLogEntryType.Error);
								}
								this._owner_TCPServer._isAcceptConn = true;					

							}
			
						}
						else
						{
							// The last field keeps the trailing CRLF, so an exact string match
							// works only when a comma follows the field. For example,
							// "RouteGenerator,\r\n" gives fields[0] "RouteGenerator", while
							// "RouteGenerator\r\n" matches no command. Numeric and boolean
							// conversions of the last field tolerate the trailing whitespace.
							string[] fields = oneLine.Split(',');
							// Holds this line in 100 ms steps while _isSolving is set by
							// Request_RouteGenerator on this listener.
							while(_isSolving)
							{
								System.Threading.Thread.Sleep(100);
							}
							// Commands are chosen by exact, case-sensitive comparison of the first
							// field. A line that matches none of them is silently ignored.
							if(fields[0] == "Flag")
							{
								this.Request_Flag(fields);
							}
							if(fields[0] == "Flag2")
							{
								this.Request_Flag2(fields);
							}
							else if( fields[0] == "Barrier")
							{
								this.Request_Barrier(fields);

							}
							else if( fields[0] == "Vehicle")
							{
								this.Request_Vehicle(fields);
							}
							else if( (fields[0] == "Barriers") && (fields[1] == "Clear"))
							{
								this.Request_ClearBarriers();
							}
							else if( (fields[0] == "RouteGenerator") && (this.m_clientSocket != null))
							{
								this.Request_RouteGenerator();
							}
							else if( (fields[0] == "ExportToPolyline") && (fields[1] != ""))
							{
								this.Request_ExportToPolyline(fields);
							}
							else if( (fields[0] == "ExportToPolygon") && (fields[1] != ""))
							{
								this.Request_ExportToPolygon(fields);
							}							
							else if( (fields[0] == "ExportSegmentToFile") && (this._owner_TCPServer._exportSegmentType != SegmentType.None) 
								&& (fields[1] != ""))
							{
								this.Request_ExportSegmentToFile(fields);
							
							}
							else if( (fields[0] == "ExportSegmentToFile2") && ( (SegmentType)Convert.ToInt32(fields[8]) != SegmentType.None ))
							{
								this.Request_ExportSegmentToFile2(fields);
							
							}
							else if( (fields[0] == "ExportPointToFile") && (this._owner_TCPServer._exportPointType != PointType.None) 
								&& (fields[1] != ""))
							{
								this.Request_ExportPointToFile(fields);
							}
							else if( (fields[0] == "ExportPointToFile2") && ( (PointType)Convert.ToInt32(fields[2]) != PointType.None ))
							{
								this.Request_ExportPointToFile2(fields);
							}

							else if( fields[0] == "FindSegment")
							{
								this.Request_FindSegment(fields);
								
							}
							else if( fields[0] == "GetNRTFilePath")
							{
								this.Request_GetNRTFilePath();
								
							}
							
							else if( fields[0] == "ModifyProperty")
							{
								// The whole line is passed along so that a rejected property
								// change can be logged verbatim.
								this.Request_ModifyProperty(oneLine,fields);
							}
							

							else if( fields[0] == "ChangeDB")
							{
								this.Request_ChangeDB(fields);
							}
							else if( fields[0] == "GetFile")
							{
								this.Request_GetFile(fields);
							}
							else if( fields[0] == "GetFile2")
							{
								this.Request_GetFile2(fields);
							}
							else if( fields[0] == "GetNetworkService")
							{
								this.Request_GetNetworkService(fields);
							}
							else if( fields[0] == "ModifyRGType")
							{
								this.Request_ModifyRGType(fields);

							}
							else if( fields[0] == "ModifyRoadSegment")
							{
								this.Request_ModifyRoadSegment(fields);

							}
							else if( fields[0] == "GetIsUseLogEvent")
							{
								this.Request_GetIsUseLogEvent();
							}
						}

						break;

					// Lines after [EOF], after an empty first line or after a failure are
					// discarded here.
					case STATE.FILE_CLOSED:
						break;
				}
			}
			catch(System.Exception ex)
			{
				if(this._owner_TCPServer._isUseLog == true)
				{
					// The log entry includes the full incoming line so that malformed commands can
					// be found.
					this._owner_TCPServer.eventLog1.WriteEntry(ex.ToString() + "\nIncoming String = " + oneLine ,System.Diagnostics.EventLogEntryType.Error);
				}
				// The owning server is told it may accept connections again even though this
				// session keeps running.
				this._owner_TCPServer._isAcceptConn = true;					

			}

		}
		/// <summary>
		/// Sends the accumulated reply as UTF-16 little-endian with no byte-order mark, two bytes
		/// per character. For example, "1,2" becomes 6 bytes. It then marks the session closed and
		/// ready for deletion. The socket itself stays open until the read loop ends or the
		/// listener is stopped.
		/// </summary>
		internal void GoResponse()
		{
			this.m_clientSocket.Send(System.Text.Encoding.Unicode.GetBytes(this.str_returnValue));

			if(_owner_TCPServer._isUseLog == true)
			{
				_owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.Return_Value) + "\n" + str_returnValue,System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.Return_Value);
			}

			if(_owner_TCPServer._isUseLog == true)
			{
				_owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.Socket_Close),System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.Socket_Close);
			}
				
			// The owning server may accept another connection once this reply has been sent.
			_owner_TCPServer._isAcceptConn = true;
			this.m_processState = STATE.FILE_CLOSED;
			this.m_markedForDeletion = true;

		}
		/// <summary>
		/// Edits one road segment in the current route file. fields[1] is the road index, fields[2]
		/// names the property and fields[3] holds the new value. Editing is opened and closed
		/// around the change. "Name" performs no change. An unknown property name only opens and
		/// closes editing. No reply text is produced.
		/// </summary>
		private void Request_ModifyRoadSegment(string[] fields)
		{
			DralaTec.INetworkSegmentsEditor nse;
			nse = (DralaTec.INetworkSegmentsEditor)this._owner_TCPServer._pRF1;
			nse.OpenEditNrt();
			if(fields[2] == "Name")
			{
			}
			else if(fields[2] == "Way")
			{
				// The road way value arrives as an integer and is cast to the library's road way
				// enum.
				nse.set_RoadWay(Convert.ToInt32(fields[1]),(DralaTec.SGN_RoadWayType)(Convert.ToInt32(fields[3])));
			}
			else if(fields[2] == "Speed")
			{
				nse.set_RoadSpeed(Convert.ToInt32(fields[1]),Convert.ToDouble(fields[3]));
			}
			else if(fields[2] == "Weight")
			{
 				nse.set_RoadWeight(Convert.ToInt32(fields[1]),Convert.ToDouble(fields[3]));
			}
			nse.CloseEditNrt();

			if(this._owner_TCPServer._isUseLog == true)
			{

					
				this._owner_TCPServer.eventLog1.WriteEntry("Modify Road Segment\n" + fields[1] + "." + fields[2] + "=" + fields[3]);
			}
		}

		/// <summary>
		/// Sets the route generator type used by the next solve and by Request_Flag and
		/// Request_Flag2 when choosing what kind of point to create. Later flags are interpreted
		/// under the new type.
		/// </summary>
		private void Request_ModifyRGType(string[] fields)
		{
			this.str_returnValue = "";

			this._owner_TCPServer._RGType = (RGType)Convert.ToInt32(fields[1]);
			if(this._owner_TCPServer._isUseLog == true)
			{
				this._owner_TCPServer.eventLog1.WriteEntry("Set RGTypr = " + this._owner_TCPServer._RGType.ToString());
			}

		}

		/// <summary>
		/// Replies with one flat comma-separated list of seven values per service: ID, route file
		/// name without folder, segment count, and the extent's left, top, right and bottom. With
		/// two services the reply holds 14 values. The service lists are read with the indices of
		/// list_NRT.
		/// </summary>
		private void Request_GetNetworkService(string[] fields)
		{
			this.str_returnValue = "";

			for(int i = 0;i< this._owner_TCPServer.list_NRT.Count;i++)
			{
				// Adds a separator only between services, so the reply has no leading comma.
				if(this.str_returnValue != "")
				{
					this.str_returnValue = this.str_returnValue + ",";
				}

				this.str_returnValue = this.str_returnValue 
					+ this._owner_TCPServer._listServiceID[i] + ","
					+ Path.GetFileName(this._owner_TCPServer.list_NRT[i])
					+ "," + this._owner_TCPServer.list_SegmentCount[i]
					+ "," + this._owner_TCPServer.list_Extent[i].Left + "," 
					+ this._owner_TCPServer.list_Extent[i].Top +"," 
					+ this._owner_TCPServer.list_Extent[i].Right +"," 
					+ this._owner_TCPServer.list_Extent[i].Bottom;
			}

			if(this._owner_TCPServer._isUseLog == true)
			{
				this._owner_TCPServer.eventLog1.WriteEntry("Get Network Service");
			}


		}
		/// <summary>
		/// Sends the raw bytes of the file named by fields[1] inside the temp folder straight to
		/// the socket, outside the [EOF] reply. A missing file, or a name that resolves outside the
		/// temp folder, results in a zero-length send instead.
		/// </summary>
		private void Request_GetFile2(string[] fields)
		{
			
			if(IsInTempFolder(this._owner_TCPServer._tempFolder + @"\" + fields[1]) && System.IO.File.Exists(this._owner_TCPServer._tempFolder + @"\" + fields[1]) == true)
			{
				System.IO.FileStream filestr = System.IO.File.OpenRead(this._owner_TCPServer._tempFolder + @"\" + fields[1]);

				// Clears the reply, so the following [EOF] adds nothing after the file bytes.
				this.str_returnValue = "";

				// The file is read with a single Read call into an array sized from the stream
				// length. Files are limited to what fits in an int.
				byte[] databytes = new byte[(int)filestr.Length];

				filestr.Read(databytes, 0, (int)filestr.Length);



				filestr.Close();

				this.m_clientSocket.Send(databytes);

				if(this._owner_TCPServer._isUseLog == true)
				{

					

					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_GetFeatureFile) + "\nBinary File : " 
						+ this._owner_TCPServer._tempFolder + @"\" + fields[1],System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_GetFeatureFile);
				
				}
				
			}
			else
			{
				if(this._owner_TCPServer._isUseLog == true)
				{

					this._owner_TCPServer.eventLog1.WriteEntry(this._owner_TCPServer._tempFolder + "\\" + fields[1] + " file not exist!",System.Diagnostics.EventLogEntryType.Error);
				
				}
				this.m_clientSocket.Send(new byte[0]);

			}

		}
		/// <summary>
		/// Replies with "True" or "False" to show whether the server writes to its event log.
		/// </summary>
		private void Request_GetIsUseLogEvent()
		{
			this.str_returnValue = Convert.ToString(_owner_TCPServer._isUseLog);

		}
		/// <summary>
		/// Checks that a path stays inside the temp folder. Both paths are made absolute, which
		/// resolves ".." segments, and the result must start with the folder plus a trailing
		/// backslash. The backslash keeps a sibling such as "Temp2\x" from matching "Temp".
		/// Matching ignores case. Any exception, such as invalid path characters, yields false.
		/// </summary>
		private bool IsInTempFolder(string path)
		{
			try
			{
				string baseFolder = Path.GetFullPath(this._owner_TCPServer._tempFolder + @"\");
				string fullPath = Path.GetFullPath(path);
				return fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase);
			}
			catch(Exception)
			{
				return false;
			}
		}
		/// <summary>
		/// Sends the text file named "Route" + fields[1] + "_" + fields[2] from the temp folder.
		/// For example, "GetFile,0,out.txt," reads "Route0_out.txt". The text is decoded and
		/// re-encoded with the system default code page, then sent directly. A missing or outside
		/// path produces a zero-length send.
		/// </summary>
		private void Request_GetFile(string[] fields)
		{
			
			if(IsInTempFolder(this._owner_TCPServer._tempFolder + @"\Route" + fields[1] + "_" + fields[2]) && System.IO.File.Exists(this._owner_TCPServer._tempFolder + @"\Route" + fields[1] + "_" + fields[2]) == true)
			{

				System.IO.StreamReader objReader = new System.IO.StreamReader(this._owner_TCPServer._tempFolder + @"\Route" + fields[1] + "_" + fields[2],System.Text.Encoding.Default);

				this.str_returnValue = "";

				byte[] databytes = System.Text.Encoding.Default.GetBytes(objReader.ReadToEnd());
				objReader.Close();
				this.m_clientSocket.Send(databytes);

				if(this._owner_TCPServer._isUseLog == true)
				{

					

					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_GetResultTxtFile) + "\nText File : " 
						+ this._owner_TCPServer._tempFolder + @"\Route" + fields[1] + "_" + fields[2],System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_GetResultTxtFile);
				
				}
				
			}
			else
			{
				if(this._owner_TCPServer._isUseLog == true)
				{

					this._owner_TCPServer.eventLog1.WriteEntry(this._owner_TCPServer._tempFolder + @"\Route" + fields[1] + "_" + fields[2] + " file not exist!",System.Diagnostics.EventLogEntryType.Error);
				
				}
				this.m_clientSocket.Send(new byte[0]);

			}

		}
		/// <summary>
		/// Switches the current route file to the service whose ID equals fields[1]. fields[2]
		/// ("True"/"False") forces a reload even when that service is already current. Example:
		/// with IDs [10, 20], "ChangeDB,20,False," selects index 1. An unknown ID returns without
		/// logging or reply.
		/// </summary>
		private void Request_ChangeDB(string[] fields)
		{
			int serviceIndex = -1;
			int n ;

			for(n=0;n<this._owner_TCPServer._listServiceID.Count;n++)
			{ 
				if(this._owner_TCPServer._listServiceID[n] == Convert.ToInt32(fields[1]))
				{
					serviceIndex = n;
					break;
				}
			}

			if(serviceIndex == -1)
			{
				return;
			}

			bool isReload = Convert.ToBoolean(fields[2]);

			// Disabled services are never selected. The log below then reports whichever service
			// is still current.
			if(this._owner_TCPServer.list_IsEnable[serviceIndex] == true)
			{
				if( this._owner_TCPServer.CurrentServiceNumber != serviceIndex || isReload == true)
				{
					this._owner_TCPServer._pRF1 = this._owner_TCPServer._listRF1[serviceIndex];
					this._owner_TCPServer.CurrentServiceNumber = serviceIndex;
				}
			}
			if(this._owner_TCPServer._isUseLog == true)
			{
					
				this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.ChangeDB)+
					"\nServiceID : " + System.Convert.ToString(this._owner_TCPServer._listServiceID[this._owner_TCPServer.CurrentServiceNumber])
					+ "\nNRT : " + this._owner_TCPServer._pRF1.NRTPathName,
					System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.ChangeDB);
			}

		}

		/// <summary>
		/// Changes one solver or export setting on the shared server, or with "Finder,Properties"
		/// all solver settings at once. fields[1] is the group, fields[2] the property and
		/// fields[3] the value. Flags such as UseTimePenalty and IsIncidentToFacility take integers
		/// ("0"/"1"), while UseHierarchy, ReturnStartFlag, RecordFitness and the export flags need
		/// "True"/"False". A description of the change becomes the reply unless the reply already
		/// holds text.
		/// </summary>
		private void Request_ModifyProperty(string oneLine,string[] fields)
		{
			string modifiedLog = "";

			if(fields[1] == "Finder")
			{
				if(fields[2] == "CostType")
				{
					// Enum-valued settings arrive as integers and are cast to the library enums
					// without a range check.
					this._owner_TCPServer._CostType1 = (DralaTec.SGN_CostType)Convert.ToInt32(fields[3]);
					modifiedLog = "Cost Type: " + Convert.ToString(this._owner_TCPServer._CostType1);
				}
				else if(fields[2] == "UseTimePenalty")
				{
					this._owner_TCPServer._UseTimePenalty1 = Convert.ToBoolean(Convert.ToInt32(fields[3]));
					modifiedLog = "Use Time Penalty: " + Convert.ToString(this._owner_TCPServer._UseTimePenalty1);
				}
				else if(fields[2] == "RouteType")
				{
					this._owner_TCPServer._RouteType1 = (DralaTec.SGN_RouteType)Convert.ToInt32(fields[3]);
					modifiedLog = "Route Type: " + Convert.ToString(this._owner_TCPServer._RouteType1);
				}
				else if(fields[2] == "OverlapType")
				{
					this._owner_TCPServer._OverlapType1 = (DralaTec.SGN_OverlapType)Convert.ToInt32(fields[3]);
					modifiedLog = "Overlap Type: " + Convert.ToString(this._owner_TCPServer._OverlapType1);
				}
				else if(fields[2] == "HeuristicType")
				{
					this._owner_TCPServer._HeuristicType1 = (DralaTec.SGN_HeuristicType)Convert.ToInt32(fields[3]);
					modifiedLog = "Heuristic Type: " + Convert.ToString(this._owner_TCPServer._HeuristicType1);
				}
				else if(fields[2] == "SPType")
				{
					this._owner_TCPServer._ShortestPathType1 = (DralaTec.SGN_ShortestPathType)Convert.ToInt32(fields[3]);
					modifiedLog = "Shortest Path Type: " + Convert.ToString(this._owner_TCPServer._ShortestPathType1);
				}
				else if(fields[2] == "TSPType")
				{
					this._owner_TCPServer._TSPType1 = (DralaTec.SGN_TSPType)Convert.ToInt32(fields[3]);
					modifiedLog = "TSP Type: " + Convert.ToString(this._owner_TCPServer._TSPType1);
				}
				else if(fields[2] == "RouteGeneratorGType")
				{
					this._owner_TCPServer._RGType = (RGType)Convert.ToInt32(fields[3]);
					modifiedLog = "Route Generator Type: " + Convert.ToString(this._owner_TCPServer._RGType);
				}
				else if(fields[2] == "IsIncidentToFacility")
				{
					this._owner_TCPServer._IsIncidentToFacility1 = Convert.ToBoolean(Convert.ToInt32(fields[3]));
					modifiedLog = "IsIncidentToFacility: " + Convert.ToString(this._owner_TCPServer._IsIncidentToFacility1);
				}
				else if(fields[2] == "AStarWeight")
				{
					this._owner_TCPServer._AStar1 = Convert.ToDouble(fields[3]);
					modifiedLog = "AStarWeight: " + Convert.ToString(this._owner_TCPServer._AStar1);
				}
				else if(fields[2] == "DefaultStartTime")
				{
					this._owner_TCPServer._DefaultStartTime1 = Convert.ToInt32(fields[3]);
					modifiedLog = "DefaultStartTime: " + Convert.ToString(this._owner_TCPServer._DefaultStartTime1);
				}
				else if(fields[2] == "UseHierarchy")
				{
					this._owner_TCPServer._UseHierarchy1 = Convert.ToBoolean(fields[3]);
					modifiedLog = "UseHierarchy: " + Convert.ToString(this._owner_TCPServer._UseHierarchy1);
				}
				else if(fields[2] == "HierarchySearchCount")
				{
					this._owner_TCPServer._HierarchySearchCount1 = Convert.ToInt32(fields[3]);
					modifiedLog = "HierarchySearchCount: " + Convert.ToString(this._owner_TCPServer._HierarchySearchCount1);
				}
				else if(fields[2] == "EarlyTimeWeight")
				{
					this._owner_TCPServer._EarlyTimeWeight1 = Convert.ToDouble(fields[3]);
					modifiedLog = "EarlyTimeWeight: " + Convert.ToString(this._owner_TCPServer._EarlyTimeWeight1);

				}
				else if(fields[2] == "LateTimeWeight")
				{
					this._owner_TCPServer._LateTimeWeight1 = Convert.ToDouble(fields[3]);
					modifiedLog = "LateTimeWeight: " + Convert.ToString(this._owner_TCPServer._LateTimeWeight1);
				}
				else if(fields[2] == "ReturnStartFlag")
				{
					this._owner_TCPServer._ReturnStartFlag1 = Convert.ToBoolean(fields[3]);
					modifiedLog = "ReturnStartFlag: " + Convert.ToString(this._owner_TCPServer._ReturnStartFlag1);
				}
				else if(fields[2] == "OverLoadWeight")
				{
					this._owner_TCPServer._OverLoadWeight1 = Convert.ToDouble(fields[3]);
					modifiedLog = "OverLoadWeight: " + Convert.ToString(this._owner_TCPServer._OverLoadWeight1);
				}
				else if(fields[2] == "TotalTimeWeight")
				{
					this._owner_TCPServer._TotalTimeWeight1 = Convert.ToDouble(fields[3]);
					modifiedLog = "TotalTimeWeight: " + Convert.ToString(this._owner_TCPServer._TotalTimeWeight1);
				}
				else if(fields[2] == "IterationNumber")
				{
					this._owner_TCPServer._IterationNumber1 = Convert.ToInt32(fields[3]);
					modifiedLog = "IterationNumber: " + Convert.ToString(this._owner_TCPServer._IterationNumber1);
				}
				else if(fields[2] == "RecordFitness")
				{
					this._owner_TCPServer._RecordFitness1 = Convert.ToBoolean(fields[3]);
					modifiedLog = "RecordFitness: " + Convert.ToString(this._owner_TCPServer._RecordFitness1);
				}
				else if(fields[2] == "InitialTemperature")
				{
					this._owner_TCPServer._InitialTemperature1 = Convert.ToDouble(fields[3]);
					modifiedLog = "InitialTemperature: " + Convert.ToString(this._owner_TCPServer._InitialTemperature1);
				}
				else if(fields[2] == "CoolingFrequency")
				{
					this._owner_TCPServer._CoolingFrequency1 = Convert.ToInt32(fields[3]);
					modifiedLog = "CoolingFrequency: " + Convert.ToString(this._owner_TCPServer._CoolingFrequency1);
				}
				else if(fields[2] == "CoolingRate")
				{
					this._owner_TCPServer._CoolingRate1 = Convert.ToDouble(fields[3]);
					modifiedLog = "CoolingRate: " + Convert.ToString(this._owner_TCPServer._CoolingRate1);
				}
				else if(fields[2] == "PopulationSize")
				{
					this._owner_TCPServer._PopulationSize1 = Convert.ToInt32(fields[3]);
					modifiedLog = "PopulationSize: " + Convert.ToString(this._owner_TCPServer._PopulationSize1);
				}
				else if(fields[2] == "CrossoverRate")
				{
					this._owner_TCPServer._CrossoverRate1 = Convert.ToDouble(fields[3]);
					modifiedLog = "CrossoverRate: " + Convert.ToString(this._owner_TCPServer._CrossoverRate1);
				}
				else if(fields[2] == "MutationRate")
				{
					this._owner_TCPServer._MutationRate1 = Convert.ToDouble(fields[3]);
					modifiedLog = "MutationRate: " + Convert.ToString(this._owner_TCPServer._MutationRate1);
				}
				else if(fields[2] == "Properties")
				{
					// Applies a full settings record given by position. fields[3] is a service
					// index, not a service ID as in ChangeDB, and is used only when it is in range
					// and enabled. fields[4] is the generator type and fields[5] through
					// fields[29] follow in the order assigned below.
					if(Convert.ToInt32(fields[3]) < this._owner_TCPServer.list_NRT.Count && this._owner_TCPServer.list_IsEnable[Convert.ToInt32(fields[3])] == true)
					{
						this._owner_TCPServer.CurrentServiceNumber = Convert.ToInt32(fields[3]);
						this._owner_TCPServer._pRF1 = this._owner_TCPServer._listRF1[this._owner_TCPServer.CurrentServiceNumber];
					}

					this._owner_TCPServer._RGType = (RGType)Convert.ToInt32(fields[4]);

				
					// For the three location-analysis generator types, the matching location
					// analysis type is stored as well. Other generator types leave it unchanged.
					if(this._owner_TCPServer._RGType == RGType.MinimumSpanningTree)
					{
						this._owner_TCPServer._LocationAnalysisType1 = (DralaTec.SGN_LocationAnalysisType)sgnMinimumSpanningTree;
					}
					else if(this._owner_TCPServer._RGType == RGType.MedianProblem)
					{
						this._owner_TCPServer._LocationAnalysisType1 = (DralaTec.SGN_LocationAnalysisType)sgnMedianProblem;
					}
					else if(this._owner_TCPServer._RGType == RGType.CenterProblem)
					{
						this._owner_TCPServer._LocationAnalysisType1 = (DralaTec.SGN_LocationAnalysisType)sgnCenterProblem;
					}

					// A full settings change discards all stops, second flags, barriers and
					// vehicles, whatever _isAutoClearBarriers says.
					this._owner_TCPServer._pFgs1.RemoveAll();
					this._owner_TCPServer._pFgs2.RemoveAll();
					this._owner_TCPServer._pBrs1.RemoveAll();
					this._owner_TCPServer._pVes1.RemoveAll();

				
					this._owner_TCPServer._CostType1 = (DralaTec.SGN_CostType)Convert.ToInt32(fields[5]);
					this._owner_TCPServer._UseTimePenalty1 = Convert.ToBoolean(Convert.ToInt32(fields[6]));
					this._owner_TCPServer._RouteType1 = (DralaTec.SGN_RouteType)Convert.ToInt32(fields[7]);
					this._owner_TCPServer._OverlapType1 = (DralaTec.SGN_OverlapType)Convert.ToInt32(fields[8]);
					this._owner_TCPServer._ShortestPathType1 = (DralaTec.SGN_ShortestPathType)Convert.ToInt32(fields[9]);
					this._owner_TCPServer._HeuristicType1 = (DralaTec.SGN_HeuristicType)Convert.ToInt32(fields[10]);
					this._owner_TCPServer._TSPType1 = (DralaTec.SGN_TSPType)Convert.ToInt32(fields[11]);
					this._owner_TCPServer._IsIncidentToFacility1 = Convert.ToBoolean(Convert.ToInt32(fields[12]));
					this._owner_TCPServer._AStar1 = Convert.ToDouble(fields[13]);
					this._owner_TCPServer._DefaultStartTime1 = Convert.ToInt32(fields[14]);
					this._owner_TCPServer._UseHierarchy1 = Convert.ToBoolean(fields[15]);
					this._owner_TCPServer._HierarchySearchCount1 = Convert.ToInt32(fields[16]);
					this._owner_TCPServer._EarlyTimeWeight1 = Convert.ToDouble(fields[17]);
					this._owner_TCPServer._LateTimeWeight1 = Convert.ToDouble(fields[18]);
					this._owner_TCPServer._ReturnStartFlag1 = Convert.ToBoolean(fields[19]);
					this._owner_TCPServer._OverLoadWeight1 = Convert.ToDouble(fields[20]);
					this._owner_TCPServer._TotalTimeWeight1 = Convert.ToDouble(fields[21]);
					this._owner_TCPServer._IterationNumber1 = Convert.ToInt32(fields[22]);
					this._owner_TCPServer._RecordFitness1 = Convert.ToBoolean(fields[23]);
					this._owner_TCPServer._InitialTemperature1 = Convert.ToDouble(fields[24]);
					this._owner_TCPServer._CoolingFrequency1 = Convert.ToInt32(fields[25]);
					this._owner_TCPServer._CoolingRate1 = Convert.ToDouble(fields[26]);
					this._owner_TCPServer._PopulationSize1 = Convert.ToInt32(fields[27]);
					this._owner_TCPServer._CrossoverRate1 = Convert.ToDouble(fields[28]);
					// A record with only 29 fields reuses fields[28], the crossover rate, as the
					// mutation rate. For example, 29 fields ending in "0.8" set both rates to 0.8.
					this._owner_TCPServer._MutationRate1 = Convert.ToDouble(fields.Length > 29 ? fields[29] : fields[28]);

					modifiedLog = "Service ID: " + Convert.ToString(this._owner_TCPServer._listServiceID[this._owner_TCPServer.CurrentServiceNumber])
						+ "\nRouteGenerator Type: " + Convert.ToString(this._owner_TCPServer._RGType)
						+ "\nCost Type: " + Convert.ToString(this._owner_TCPServer._CostType1)
						+ "\nUse Time Penalty: " + Convert.ToString(this._owner_TCPServer._UseTimePenalty1)
						+ "\nRoute Type: " + Convert.ToString(this._owner_TCPServer._RouteType1)
						+ "\nOverlap Type: " + Convert.ToString(this._owner_TCPServer._OverlapType1)
						+ "\nShortest Path Type: " + Convert.ToString(this._owner_TCPServer._ShortestPathType1)
						+ "\nHeuristic Type: " + Convert.ToString(this._owner_TCPServer._HeuristicType1)
						+ "\nTSP Type: " + Convert.ToString(this._owner_TCPServer._TSPType1)
						+ "\nIsIncidentToFacility: " + Convert.ToString(this._owner_TCPServer._IsIncidentToFacility1)
						+ "\nAStar Weight: " + Convert.ToString(this._owner_TCPServer._AStar1)
						+ "\nDefault Start Time: " + Convert.ToString(this._owner_TCPServer._DefaultStartTime1)
						+ "\nUse Hierarchy: " + Convert.ToString(this._owner_TCPServer._UseHierarchy1)
						+ "\nHierarchy Search Count: " + Convert.ToString(this._owner_TCPServer._HierarchySearchCount1)
						+ "\nEarly Time Weight: " + Convert.ToString(this._owner_TCPServer._EarlyTimeWeight1)
						+ "\nLate Time Weight: " + Convert.ToString(this._owner_TCPServer._LateTimeWeight1)
						+ "\nReturn Start Flag: " + Convert.ToString(this._owner_TCPServer._ReturnStartFlag1)
						+ "\nOver Load Weight: " + Convert.ToString(this._owner_TCPServer._OverLoadWeight1)
						+ "\nTotal Time Weight: " + Convert.ToString(this._owner_TCPServer._TotalTimeWeight1)
						+ "\nIteration Number: " + Convert.ToString(this._owner_TCPServer._IterationNumber1)
						+ "\nRecord Fitness: " + Convert.ToString(this._owner_TCPServer._RecordFitness1)
						+ "\nInitial Temperature: " + Convert.ToString(this._owner_TCPServer._InitialTemperature1)
						+ "\nCooling Frequency: " + Convert.ToString(this._owner_TCPServer._CoolingFrequency1)
						+ "\nCooling Rate: " + Convert.ToString(this._owner_TCPServer._CoolingRate1)
						+ "\nPopulation Size: " + Convert.ToString(this._owner_TCPServer._PopulationSize1)
						+ "\nCrossover Rate: " + Convert.ToString(this._owner_TCPServer._CrossoverRate1)
						+ "\nMutation Rate: " + Convert.ToString(this._owner_TCPServer._MutationRate1)
						+ "\n";
				}
				else
				{
					// An unknown property under "Finder" is only logged. modifiedLog stays empty,
					// so no reply text is produced.
					if(this._owner_TCPServer._isUseLog == true)
					{
						this._owner_TCPServer.eventLog1.WriteEntry("ModifyProperty Fail!\n" + oneLine, System.Diagnostics.EventLogEntryType.Error);
					}
				}
			}

			else if(fields[1] == "Export")
			{
				// The export group sets options that persist on the server and are read by later
				// export commands. An unknown export property changes nothing.
				if(fields[2] == "ExportShpaeType")
				{
					this._owner_TCPServer._exportShapeType = (ShapeType)Convert.ToInt32(fields[3]);
					modifiedLog = "ExportShpaeType: " + Convert.ToString(this._owner_TCPServer._exportShapeType);
				}
				else if(fields[2] == "ExportPointType")
				{
					this._owner_TCPServer._exportPointType = (PointType)Convert.ToInt32(fields[3]);
					modifiedLog = "ExportPointType: " + Convert.ToString(this._owner_TCPServer._exportPointType);

				}
				else if(fields[2] == "ExportSegmentType")
				{
					this._owner_TCPServer._exportSegmentType = (SegmentType)Convert.ToInt32(fields[3]);
					modifiedLog = "ExportSegmentType: " + Convert.ToString(this._owner_TCPServer._exportSegmentType);
				}
				else if(fields[2] == "IsShowRoadIndex")
				{
					this._owner_TCPServer._isRoadIndex = Convert.ToBoolean(fields[3]);
					modifiedLog = "IsShowRoadIndex: " + Convert.ToString(this._owner_TCPServer._isRoadIndex);

				}
				else if(fields[2] == "IsShowRoadName")
				{
					this._owner_TCPServer._isRoadName = Convert.ToBoolean(fields[3]);
					modifiedLog = "IsShowRoadName: " + Convert.ToString(this._owner_TCPServer._isRoadName);

				}
				else if(fields[2] == "IsShowLength")
				{
					this._owner_TCPServer._isLength = Convert.ToBoolean(fields[3]);
					modifiedLog = "IsShowLength: " + Convert.ToString(this._owner_TCPServer._isLength);
				}
				else if(fields[2] == "IsShowTime")
				{
					this._owner_TCPServer._isTime = Convert.ToBoolean(fields[3]);
					modifiedLog = "IsShowTime: " + Convert.ToString(this._owner_TCPServer._isTime);

				}
				else if(fields[2] == "IsShowTurn")
				{
					this._owner_TCPServer._isTurn = Convert.ToBoolean(fields[3]);
					modifiedLog = "IsShowTurn: " + Convert.ToString(this._owner_TCPServer._isTurn);
				}
				
			}
			else
			{
				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry("ModifyProperty Fail!\n" + oneLine, System.Diagnostics.EventLogEntryType.Error);
				}
			}

			// An earlier command's reply in the same session takes precedence. For example, after
			// a RouteGenerator reply, a ModifyProperty does not replace it.
			if( this.str_returnValue == "")
			{
				this.str_returnValue = modifiedLog;
			}
			
			if(this._owner_TCPServer._isUseLog == true)
			{
				this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.ModifyProperty) + "\n" + modifiedLog,System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.ModifyProperty);
			}
		}
		/// <summary>
		/// Replies with the full path of the route file currently in use on the server.
		/// </summary>
		private void Request_GetNRTFilePath()
		{
			this.str_returnValue = this._owner_TCPServer._pRF1.NRTPathName;

			if(this._owner_TCPServer._isUseLog == true)
			{
				this._owner_TCPServer.eventLog1.WriteEntry(
					System.Convert.ToString(NS_LogEventID.SNO3_GetNRTFilePath) + "\nNRT : " + this.str_returnValue
					,System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_GetNRTFilePath);
			}

		}

		/// <summary>
		/// Looks up one road segment. A four-field line gives X in fields[1] and Y in fields[2],
		/// and the segment is found by position. A three-field line gives the road index directly
		/// in fields[1]. Only indices greater than SegmentCount are turned into -1. Any other field
		/// count leaves the index at -1.
		/// </summary>
		private void Request_FindSegment(string[] fields)
		{
			DralaTec.INetworkSegmentsEditor nse;
			nse = (DralaTec.INetworkSegmentsEditor)this._owner_TCPServer._pRF1;
			int roadIndex = -1;
			if(fields.Length == 4)
			{
				roadIndex = this._owner_TCPServer._pRF1.GetSegmentRoadIndex(Convert.ToDouble(fields[1]),Convert.ToDouble(fields[2]));
			}
			else if(fields.Length == 3)
			{
				if(Convert.ToInt32(fields[1]) > this._owner_TCPServer._pRF1.SegmentCount )
				{
					fields[1] = "-1";
				}
				roadIndex = Convert.ToInt32(fields[1]);
			}
			if(roadIndex != -1)
			{
				// The found reply is "index,name,way,speed,weight", with the way sent as its
				// integer value.
				this.str_returnValue = roadIndex + "," + nse.get_RoadName(roadIndex) + "," 
				+ (int)nse.get_RoadWay(roadIndex) + "," + (nse.get_RoadSpeed(roadIndex)) + ","
				+ (nse.get_RoadWeight(roadIndex));

				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_FindSegment)
					+"\nRoadIndex : "+ (roadIndex) 
					+"\nName : "+ (nse.get_RoadName(roadIndex))
					+"\nWay : "+ ((int)nse.get_RoadWay(roadIndex))
					+"\nSpeed : "+ (nse.get_RoadSpeed(roadIndex))
					+"\nWeight : "+ (nse.get_RoadWeight(roadIndex))
					,System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_FindSegment);
				}
			}
			else
			{
				// The not-found reply keeps the same five-field shape with an empty name:
				// "-1,,-1,-1,-1".
				this.str_returnValue = "-1,"+"," + (-1)+ "," + (-1)+ "," + (-1);

				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_FindSegment)
						+"\nRoadIndex : -1"
						+"\nName : "
						+"\nWay : -1"
						+"\nSpeed : -1"
						+"\nWeight : -1"
						,System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_FindSegment);
				}
			}


		}


		/// <summary>
		/// Writes every vertex of each route in the last result to "Route{i}_" + fields[1] in the
		/// temp folder, one file per route. Only the Route0 name is checked against the folder. The
		/// point type from fields[2] is stored on the server before that check, so it changes even
		/// when nothing is exported. Errors are logged, not rethrown.
		/// </summary>
		private void Request_ExportPointToFile2(string[] fields)
		{
		try
		{

			this._owner_TCPServer._exportPointType = (PointType)Convert.ToInt32(fields[2]);
			if(!IsInTempFolder(this._owner_TCPServer._tempFolder + @"\Route0_" + fields[1]))
			{
				return;
			}
			
			if(this._RR1 != null)
			{
				// Nothing is exported unless the last solve produced at least one route with
				// positive total distance.
				if(this._RR1.TotalDistance > 0 && this._RR1.RouteCount > 0)
				{
					DralaTec.RouteResultExporter pRRE = new DralaTec.RouteResultExporter();

					DralaTec.INetworkSegmentsEditor nse;
					nse = (DralaTec.INetworkSegmentsEditor)_owner_TCPServer._pRF1;

					DralaTec.ISegmentPointsAgent spa;
					spa = (DralaTec.ISegmentPointsAgent)_owner_TCPServer._pRF1;

					pRRE.SegmentPointsAgent = spa;
					pRRE.NetworkSegmentsEditor = nse;
			
					for(int i = 0; i < this._RR1.RouteCount; ++i)
					{
						DralaTec.Route route;
						route = this._RR1.get_Route(i);

						// Each call receives route i's file name. For example, a two-route result
						// with fields[1] "pts.txt" writes Route0_pts.txt and Route1_pts.txt.
						pRRE.ExportAllVerticesToFile( route,_owner_TCPServer._tempFolder + @"\Route" + i + "_" + fields[1],false);

						if(this._owner_TCPServer._isUseLog == true)
						{
							this._owner_TCPServer.eventLog1.WriteEntry(
								System.Convert.ToString(NS_LogEventID.SNO3_ExportPointToFile) 
								+ "\n" + this._owner_TCPServer._tempFolder + @"\Route" + i + "_" + fields[1] + "\n");
						}
					}
				}
			}
		}
		catch(Exception ex)
		{
			if(this._owner_TCPServer._isUseLog == true)
			{
				this._owner_TCPServer.eventLog1.WriteEntry("Request_ExportPointToFile2(): " + ex.ToString(),System.Diagnostics.EventLogEntryType.Error);
			}
		}

		}

		/// <summary>
		/// Same export as Request_ExportPointToFile2, except that it first clears the reply and
		/// leaves the stored point type unchanged.
		/// </summary>
		private void Request_ExportPointToFile(string[] fields)
		{
		try
		{
			str_returnValue = "";
			if(!IsInTempFolder(this._owner_TCPServer._tempFolder + @"\Route0_" + fields[1]))
			{
				return;
			}
			
			if(this._RR1 != null)
			{
				if(this._RR1.TotalDistance > 0 && this._RR1.RouteCount > 0)
				{
					DralaTec.RouteResultExporter pRRE = new DralaTec.RouteResultExporter();

					DralaTec.INetworkSegmentsEditor nse;
					nse = (DralaTec.INetworkSegmentsEditor)_owner_TCPServer._pRF1;

					DralaTec.ISegmentPointsAgent spa;
					spa = (DralaTec.ISegmentPointsAgent)_owner_TCPServer._pRF1;

					pRRE.SegmentPointsAgent = spa;
					pRRE.NetworkSegmentsEditor = nse;
			
					for(int i = 0; i < this._RR1.RouteCount; ++i)
					{
						DralaTec.Route route;
						route = this._RR1.get_Route(i);

						pRRE.ExportAllVerticesToFile( route,_owner_TCPServer._tempFolder + @"\Route" + i + "_" + fields[1],false);

						if(this._owner_TCPServer._isUseLog == true)
						{
							this._owner_TCPServer.eventLog1.WriteEntry(
								System.Convert.ToString(NS_LogEventID.SNO3_ExportPointToFile) 
								+ "\n" + this._owner_TCPServer._tempFolder + @"\Route" + i + "_" + fields[1] + "\n");
						}
					}
				}
			}
		}
		catch(Exception ex)
		{
			if(this._owner_TCPServer._isUseLog == true)
			{
				this._owner_TCPServer.eventLog1.WriteEntry("Request_ExportPointToFile(): " + ex.ToString(),System.Diagnostics.EventLogEntryType.Error);
			}
		}

		}
		/// <summary>
		/// Stores six display flags from fields[2]..fields[7] ("True"/"False") and the segment type
		/// from fields[8] on the server, where they persist for later exports. It then writes route
		/// i to "Route{i}_" + fields[1] and writes each route's from/to flag IDs to
		/// "Route{i}_SERIndex.txt". Only the Route0 name is checked against the temp folder.
		/// </summary>
		private void Request_ExportSegmentToFile2(string[] fields)
		{
			this._owner_TCPServer._isRoadIndex = Convert.ToBoolean(fields[2]);
			this._owner_TCPServer._isRoadName = Convert.ToBoolean(fields[3]);
			this._owner_TCPServer._isLength = Convert.ToBoolean(fields[4]);
			this._owner_TCPServer._isTime = Convert.ToBoolean(fields[5]);
			this._owner_TCPServer._isTurn = Convert.ToBoolean(fields[6]);
			this._owner_TCPServer._isTurnNodePoint = Convert.ToBoolean(fields[7]);
			this._owner_TCPServer._exportSegmentType = (SegmentType)Convert.ToInt32(fields[8]);
			if(!IsInTempFolder(this._owner_TCPServer._tempFolder + @"\Route0_" + fields[1]))
			{
				return;
			}
			if(this._RR1 != null)
			{
				if(this._RR1.TotalDistance > 0 && this._RR1.RouteCount > 0)
				{
					DralaTec.RouteResultExporter pRRE = new DralaTec.RouteResultExporter();
			
					DralaTec.INetworkSegmentsEditor nse;
					nse = (DralaTec.INetworkSegmentsEditor)_owner_TCPServer._pRF1;

					DralaTec.ISegmentPointsAgent spa;
					spa = (DralaTec.ISegmentPointsAgent)_owner_TCPServer._pRF1;

					pRRE.SegmentPointsAgent = spa;
					pRRE.NetworkSegmentsEditor = nse;
			
					DralaTec.Route route0;
					route0 = this._RR1.get_Route(0);
					string path = "";
					// Collects the road indices of route 0's segments, one per line, only for the
					// log entry below.
					for(int j = 0; j < route0.SegmentCount; ++j)
					{
						DralaTec.IRouteSegment pRouteSegment;
						pRouteSegment =  route0.get_RouteSegment(j);
						path += ((DralaTec.ISegment)pRouteSegment).RoadIndex + "\n";
					}

					if(this._owner_TCPServer._isUseLog == true)
					{
						this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Solve_Complete) 
							+ "\n SP Export Segment: \n" + path);
					}

					for(int i = 0; i < this._RR1.RouteCount; ++i)
					{
						DralaTec.Route route;
						route = this._RR1.get_Route(i);
						// Builds the export mode bit set from the flags. The constants are
						// distinct powers of two, so the flags combine without overlap. For
						// example, road index and length only give 2 | 8 = 10.
						DralaTec.SGN_ExportMode em = 0;
						if(this._owner_TCPServer._isRoadIndex == true)
						{
							em |= (DralaTec.SGN_ExportMode)sgnArcIndex;
						}
						if(this._owner_TCPServer._isRoadName == true)
						{
							em |= (DralaTec.SGN_ExportMode)sgnRoadName;
						}
						if(this._owner_TCPServer._isLength == true)
						{
							em |= (DralaTec.SGN_ExportMode)sgnLength;
						}
						if(this._owner_TCPServer._isTime == true)
						{
							em |= (DralaTec.SGN_ExportMode)sgnTime;
						}
						if(this._owner_TCPServer._isTurn == true)
						{
							em |= (DralaTec.SGN_ExportMode)sgnTurn;
						}
						if(this._owner_TCPServer._isTurnNodePoint == true)
						{
							em |= (DralaTec.SGN_ExportMode)sgnIsTurnNodePoint;
						}

						if(this._owner_TCPServer._isUseLog == true)
						{
							this._owner_TCPServer.eventLog1.WriteEntry("ExportMode:\n" + (int)em);
						}

						// The export type is the integer in fields[8], the same value that gated
						// this command, cast to the library's export type. Fields are separated by
						// ";".
						pRRE.ExportToFile(route,_owner_TCPServer._tempFolder + @"\Route" + i + "_" + fields[1],em,(DralaTec.SGN_ExportType)Convert.ToInt32(fields[8]),";");

						// This file name does not depend on fields[1], so each export overwrites
						// the same per-route index file.
						string str_filename = _owner_TCPServer._tempFolder + @"\Route" + i + "_SERIndex.txt";

						System.IO.StreamWriter sw; 
						sw = new System.IO.StreamWriter(str_filename,false,System.Text.Encoding.UTF8);
						// Writes "FromFlagID,ToFlagID" in UTF-8. The finally block releases the
						// file even when the write throws.
						try
						{
							sw.Write(Convert.ToString(route.FromFlagID) + "," + Convert.ToString(route.ToFlagID));
							sw.Flush();
							sw.Close();
						}
						finally
						{
							sw.Dispose();
						}

						if(this._owner_TCPServer._isUseLog == true)
						{
							this._owner_TCPServer.eventLog1.WriteEntry(
								System.Convert.ToString(NS_LogEventID.SNO3_ExportSegmentToFile) 
								+ "\n" + this._owner_TCPServer._tempFolder + @"\Route" + i + "_" + fields[1]
								+ "\nIsShowRoadIndex: " + Convert.ToString(this._owner_TCPServer._isRoadIndex)
								+ "\nIsShowRoadName: " + Convert.ToString(this._owner_TCPServer._isRoadName)
								+ "\nIsShowLength: " + Convert.ToString(this._owner_TCPServer._isLength)
								+ "\nIsShowTime: " + Convert.ToString(this._owner_TCPServer._isTime)
								+ "\nIsShowTurn: " + Convert.ToString(this._owner_TCPServer._isTurn)
								+ "\nIsShowTurnNodePoint: " + Convert.ToString(this._owner_TCPServer._isTurnNodePoint)
								+ "\nExportSegmentType: " + Convert.ToString(this._owner_TCPServer._exportSegmentType),System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_ExportSegmentToFile);
						}


					}
				}
			}
		}
		/// <summary>
		/// Writes each route of the last result to "Route{i}_" + fields[1] using the stored display
		/// flags, without the turn-node flag, and always with the sgnDecimals export type. Only the
		/// Route0 name is checked against the temp folder.
		/// </summary>
		private void Request_ExportSegmentToFile(string[] fields)
		{
				if(!IsInTempFolder(this._owner_TCPServer._tempFolder + @"\Route0_" + fields[1]))
				{
					return;
				}

				if(this._RR1 != null)
				{
					if(this._RR1.TotalDistance > 0 && this._RR1.RouteCount > 0)
					{
						DralaTec.RouteResultExporter pRRE = new DralaTec.RouteResultExporter();
					
						DralaTec.INetworkSegmentsEditor nse;
						nse = (DralaTec.INetworkSegmentsEditor)_owner_TCPServer._pRF1;

						DralaTec.ISegmentPointsAgent spa;
						spa = (DralaTec.ISegmentPointsAgent)_owner_TCPServer._pRF1;

						pRRE.SegmentPointsAgent = spa;
						pRRE.NetworkSegmentsEditor = nse;
			
						DralaTec.Route route0;
						route0 = this._RR1.get_Route(0);
						string path = "";
						for(int j = 0; j < route0.SegmentCount; ++j)
						{
							DralaTec.IRouteSegment pRouteSegment;
							pRouteSegment =  route0.get_RouteSegment(j);
							path += ((DralaTec.ISegment)pRouteSegment).RoadIndex + "\n";
						}

						if(this._owner_TCPServer._isUseLog == true)
						{
							this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Solve_Complete) 
								+ "\n Export Segment: \n" + path);
						}

						for(int i = 0; i < this._RR1.RouteCount; ++i)
						{
							DralaTec.Route route;
							route = this._RR1.get_Route(i);
							DralaTec.SGN_ExportMode em;
							em = 0;
							if(this._owner_TCPServer._isRoadIndex == true)
							{
								em |= (DralaTec.SGN_ExportMode)sgnArcIndex;
							}
							if(this._owner_TCPServer._isRoadName == true)
							{
								em |= (DralaTec.SGN_ExportMode)sgnRoadName;
							}
							if(this._owner_TCPServer._isLength == true)
							{
								em |= (DralaTec.SGN_ExportMode)sgnLength;
							}
							if(this._owner_TCPServer._isTime == true)
							{
								em |= (DralaTec.SGN_ExportMode)sgnTime;
							}
							if(this._owner_TCPServer._isTurn == true)
							{
								em |= (DralaTec.SGN_ExportMode)sgnTurn;
							}

							pRRE.ExportToFile(route,_owner_TCPServer._tempFolder + @"\Route" + i + "_" + fields[1],em,(DralaTec.SGN_ExportType)sgnDecimals,";");

							if(this._owner_TCPServer._isUseLog == true)
							{
								this._owner_TCPServer.eventLog1.WriteEntry(
									System.Convert.ToString(NS_LogEventID.SNO3_ExportSegmentToFile) 
									+ "\n" + this._owner_TCPServer._tempFolder + @"\Route" + i + "_" + fields[1]
									+ "\nIsShowRoadIndex: " + Convert.ToString(this._owner_TCPServer._isRoadIndex)
									+ "\nIsShowRoadName: " + Convert.ToString(this._owner_TCPServer._isRoadName)
									+ "\nIsShowLength: " + Convert.ToString(this._owner_TCPServer._isLength)
									+ "\nIsShowTime: " + Convert.ToString(this._owner_TCPServer._isTime)
									+ "\nIsShowTurn: " + Convert.ToString(this._owner_TCPServer._isTurn)
									+ "\nExportSegmentType: " + Convert.ToString(this._owner_TCPServer._exportSegmentType),System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_ExportSegmentToFile);
							}


						}

					}
				}
		}

		/// <summary>
		/// Exports the service-area polygons of the last result twice: to fields[1] and to a file
		/// with the same base name and a ".txt" extension. For example, "area.shp" also produces
		/// "area.txt". Nothing is exported unless the current generator type is ServiceArea. The
		/// log entry is written in either case.
		/// </summary>
		private void Request_ExportToPolygon(string[] fields)
		{
		if(!IsInTempFolder(this._owner_TCPServer._tempFolder + @"\" + fields[1]))
		{
			return;
		}
		if(this._RR1 != null)
		{
			if(this._RR1.RouteCount > 0 && this._owner_TCPServer._RGType == RGType.ServiceArea)
			{
				DralaTec.RouteResultExporter pRRE = new DralaTec.RouteResultExporter();

				DralaTec.INetworkSegmentsEditor nse;
				nse = (DralaTec.INetworkSegmentsEditor)_owner_TCPServer._pRF1;

				DralaTec.ISegmentPointsAgent spa;
				spa = (DralaTec.ISegmentPointsAgent)_owner_TCPServer._pRF1;

				pRRE.SegmentPointsAgent = spa;
				pRRE.NetworkSegmentsEditor = nse;

				DralaTec.IRouteResultPolygonExporter frrp;
				frrp = (DralaTec.IRouteResultPolygonExporter)pRRE;

				frrp.CreatePolygonFeatureClass(this._RR1,_owner_TCPServer._tempFolder + @"\" + fields[1]);
			
				// A name without a dot makes LastIndexOf return -1 and Substring throw. The error
				// is caught and logged by ProcessClientData.
				string stxt = fields[1].Substring(0, fields[1].LastIndexOf(".")) + ".txt";
				frrp.CreatePolygonFeatureClass(this._RR1,_owner_TCPServer._tempFolder + @"\" + stxt);

			}
		}

			if(this._owner_TCPServer._isUseLog == true)
			{
				this._owner_TCPServer.eventLog1.WriteEntry(
					System.Convert.ToString(NS_LogEventID.SNO3_ExportToPolygon) 
					+ "\n" + this._owner_TCPServer._tempFolder + @"\" + fields[1],System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_ExportToPolygon);
			}

		}
		/// <summary>
		/// Writes the routes of the last result as polyline features to fields[1] in the temp
		/// folder when at least one route exists. The log entry is written even when nothing was
		/// exported.
		/// </summary>
		private void Request_ExportToPolyline(string[] fields)
		{
			if(!IsInTempFolder(this._owner_TCPServer._tempFolder + @"\" + fields[1]))
			{
				return;
			}
			if(this._RR1 != null)
			{
				if(this._RR1.RouteCount > 0)
				{
					DralaTec.RouteResultExporter pRRE = new DralaTec.RouteResultExporter();

					DralaTec.INetworkSegmentsEditor nse;
					nse = (DralaTec.INetworkSegmentsEditor)_owner_TCPServer._pRF1;

					DralaTec.ISegmentPointsAgent spa;
					spa = (DralaTec.ISegmentPointsAgent)_owner_TCPServer._pRF1;

					pRRE.SegmentPointsAgent = spa;
					pRRE.NetworkSegmentsEditor = nse;
					
					pRRE.CreateFeatureClass(this._RR1,_owner_TCPServer._tempFolder + @"\" + fields[1],(DralaTec.SGN_OutputShapeType)sgnPolyline);
				}
			}

			if(this._owner_TCPServer._isUseLog == true)
			{
				this._owner_TCPServer.eventLog1.WriteEntry(
					System.Convert.ToString(NS_LogEventID.SNO3_ExportToPolyline) 
					+ "\n" + this._owner_TCPServer._tempFolder + @"\" + fields[1],System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_ExportToPolyline);
			}

		}
		/// <summary>
		/// Runs a solve with the generator chosen by _RGType and the shared inputs and settings,
		/// stores the result in _RR1 for the export commands, and sets the reply. The first block
		/// only logs the road indices of the inputs while _isSolving is set. If that logging
		/// throws, the method returns before solving and _RR1 keeps the previous result.
		/// </summary>
		private void Request_RouteGenerator()
		{
			try
			{
				this._isSolving = true;

				string str_eventlog = "";
				int i;

				for(i = 0;i < this._owner_TCPServer._pFgs1.Count;i++)
				{
					str_eventlog =  str_eventlog + this._owner_TCPServer._pFgs1.get_Flag(i).RoadIndex + "\n";

				}
				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Solve_Start) 
						+ "\nflag1\n" + str_eventlog);
				}

				str_eventlog = "";
				for(i=0;i< this._owner_TCPServer._pBrs1.Count;i++)
				{
					str_eventlog = str_eventlog + this._owner_TCPServer._pBrs1.get_Flag(i).RoadIndex + "\n";
				}
				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Solve_Start) 
						+ "\nbarrier\n" + str_eventlog);
				}

				str_eventlog = "";

				for(i=0;i< this._owner_TCPServer._pFgs2.Count;i++)
				{
					str_eventlog = str_eventlog + this._owner_TCPServer._pFgs2.get_Flag(i).RoadIndex + "\n";
				}
				if(this._owner_TCPServer._pFgs2.Count > 0 && this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Solve_Start) 
						+ "\nflag2\n"+ str_eventlog);
				}
			}
			catch(System.Exception)
			{
				this._isSolving = false;
				return;
			}
			finally
			{
				this._isSolving = false;
			}


			string logPerformname = "";
			// The previous result is replaced before solving, so exports after this point never
			// see the earlier routes.
			this._RR1 = null;
			this._RR1 = new DralaTec.RouteResult();
			if(this._owner_TCPServer._RGType == RGType.ShortestPath)
			{
				this._owner_TCPServer._pSPG1 = null;
				// Each solve creates a fresh generator and stores it on the server. Stops,
				// barriers and the route file are shared objects from the server, not copies made
				// here.
				this._owner_TCPServer._pSPG1 = new DralaTec.ShortestPathGenerator();
				this._owner_TCPServer._pSPG1.RouteFile = this._owner_TCPServer._pRF1;
				this._owner_TCPServer._pSPG1.Stops = this._owner_TCPServer._pFgs1;
				this._owner_TCPServer._pSPG1.Barriers = this._owner_TCPServer._pBrs1;
				// _RR1 and the generator were both assigned just above, so these checks pass and
				// the settings are applied.
				if(this._RR1 != null)
				{
					if(this._owner_TCPServer._pSPG1 != null)
					{
						this._owner_TCPServer._pSPG1.AStarWeight = this._owner_TCPServer._AStar1;
						this._owner_TCPServer._pSPG1.DefaultStartTime = this._owner_TCPServer._DefaultStartTime1;
						this._owner_TCPServer._pSPG1.UseHierarchy = this._owner_TCPServer._UseHierarchy1;
						this._owner_TCPServer._pSPG1.HierarchySearchCount = this._owner_TCPServer._HierarchySearchCount1;
						this._owner_TCPServer._pSPG1.ShortestPathType = this._owner_TCPServer._ShortestPathType1;
						this._RR1 = this._owner_TCPServer._pSPG1.Solve(this._owner_TCPServer._CostType1);
						logPerformname = "\nType: Shortest Path\nShortest Path Type: " +  Convert.ToString(this._owner_TCPServer._ShortestPathType1)
							+ "\nCost Type: " + Convert.ToString(this._owner_TCPServer._CostType1);

					}
				}
			}
			else if(this._owner_TCPServer._RGType == RGType.SuperiorRoutePlanning)
			{
				this._owner_TCPServer._pSRG1 = null;
				this._owner_TCPServer._pSRG1 = new DralaTec.SuperiorRouteGenerator();
				this._owner_TCPServer._pSRG1.RouteFile = this._owner_TCPServer._pRF1;
				this._owner_TCPServer._pSRG1.Stops = this._owner_TCPServer._pFgs1;
				this._owner_TCPServer._pSRG1.Barriers = this._owner_TCPServer._pBrs1;
				if(this._RR1 != null)
				{
					if(this._owner_TCPServer._pSRG1 != null)
					{
						this._owner_TCPServer._pSRG1.AStarWeight = this._owner_TCPServer._AStar1;
						this._owner_TCPServer._pSRG1.DefaultStartTime = this._owner_TCPServer._DefaultStartTime1;
						this._owner_TCPServer._pSRG1.UseHierarchy = this._owner_TCPServer._UseHierarchy1;
						this._owner_TCPServer._pSRG1.HierarchySearchCount = this._owner_TCPServer._HierarchySearchCount1;
						this._owner_TCPServer._pSRG1.TSPType = this._owner_TCPServer._TSPType1;
						this._owner_TCPServer._pSRG1.HeuristicType = this._owner_TCPServer._HeuristicType1;
						this._owner_TCPServer._pSRG1.UseTimePenalty = this._owner_TCPServer._UseTimePenalty1;
						this._owner_TCPServer._pSRG1.EarlyTimeWeight = this._owner_TCPServer._EarlyTimeWeight1;
						this._owner_TCPServer._pSRG1.LateTimeWeight = this._owner_TCPServer._LateTimeWeight1;
						this._owner_TCPServer._pSRG1.ReturnStartFlag = this._owner_TCPServer._ReturnStartFlag1;
						// A heuristic parameter object is attached only for the simulated
						// annealing or genetic algorithm types. Any other heuristic type is solved
						// without one.
						if((int)this._owner_TCPServer._HeuristicType1 == sgnSimulatedAnnealing)
						{
							DralaTec.SA_Parameters pSA = new DralaTec.SA_Parameters();
							pSA.IterationNumber = this._owner_TCPServer._IterationNumber1;
							pSA.RecordFitnessValue = this._owner_TCPServer._RecordFitness1;
							pSA.SA_InitialTemparature = this._owner_TCPServer._InitialTemperature1;
							pSA.SA_CoolingFrequency = this._owner_TCPServer._CoolingFrequency1;
							pSA.SA_CoolingRate = this._owner_TCPServer._CoolingRate1;
							this._owner_TCPServer._pSRG1.HeuristicParameters = pSA;
						}
						else if((int)this._owner_TCPServer._HeuristicType1 == sgnGeneticAlgorithm)
						{
							DralaTec.GA_Parameters pGA = new DralaTec.GA_Parameters();
							pGA.IterationNumber = this._owner_TCPServer._IterationNumber1;
							pGA.GA_PopulationSize = this._owner_TCPServer._PopulationSize1;
							pGA.GA_CrossoverRate = this._owner_TCPServer._CrossoverRate1;
							pGA.GA_MutationRate = this._owner_TCPServer._MutationRate1;
							this._owner_TCPServer._pSRG1.HeuristicParameters = pGA;
						}

						this._RR1 = this._owner_TCPServer._pSRG1.Solve(this._owner_TCPServer._CostType1);


						logPerformname = "\nType: Superior Route Planning "
							+ "\nTSP Type: " + Convert.ToString(this._owner_TCPServer._TSPType1)
							+ "\nHeuristic Type: " + Convert.ToString(this._owner_TCPServer._HeuristicType1)
							+ "\nCost Type: " + Convert.ToString(this._owner_TCPServer._CostType1)
							+ "\nUseTimePenalty: " + Convert.ToString(this._owner_TCPServer._UseTimePenalty1);

					}
				}
			}
			else if(this._owner_TCPServer._RGType == RGType.VehicleRoutingProblem)
			{
				this._owner_TCPServer._pVRPG1 = null;
				this._owner_TCPServer._pVRPG1 = new DralaTec.VRPGenerator();
				this._owner_TCPServer._pVRPG1.RouteFile = this._owner_TCPServer._pRF1;
				this._owner_TCPServer._pVRPG1.Orders = this._owner_TCPServer._pFgs1;
				this._owner_TCPServer._pVRPG1.Barriers = this._owner_TCPServer._pBrs1;
				// For vehicle routing, the second flag collection supplies the depots and the
				// first supplies the orders. Vehicles refer to depots by index in _pFgs2.
				this._owner_TCPServer._pVRPG1.Depots = this._owner_TCPServer._pFgs2;
				this._owner_TCPServer._pVRPG1.Vehicles = this._owner_TCPServer._pVes1;
				if(this._RR1 != null)
				{
					if(this._owner_TCPServer._pVRPG1 != null)
					{
						this._owner_TCPServer._pVRPG1.HeuristicType = this._owner_TCPServer._HeuristicType1;
						this._owner_TCPServer._pVRPG1.UseTimePenalty = this._owner_TCPServer._UseTimePenalty1;
						this._owner_TCPServer._pVRPG1.EarlyTimeWeight = this._owner_TCPServer._EarlyTimeWeight1;
						this._owner_TCPServer._pVRPG1.LateTimeWeight = this._owner_TCPServer._LateTimeWeight1;
						this._owner_TCPServer._pVRPG1.OverLoadWeight = this._owner_TCPServer._OverLoadWeight1;
						this._owner_TCPServer._pVRPG1.TotalTimeWeight = this._owner_TCPServer._TotalTimeWeight1;
						this._owner_TCPServer._pVRPG1.AStarWeight = this._owner_TCPServer._AStar1;
						this._owner_TCPServer._pVRPG1.DefaultStartTime = this._owner_TCPServer._DefaultStartTime1;
						this._owner_TCPServer._pVRPG1.UseHierarchy = this._owner_TCPServer._UseHierarchy1;
						this._owner_TCPServer._pVRPG1.HierarchySearchCount = this._owner_TCPServer._HierarchySearchCount1;
						if((int)this._owner_TCPServer._HeuristicType1 == sgnSimulatedAnnealing)
						{
							DralaTec.SA_Parameters pSA = new DralaTec.SA_Parameters();
							pSA.IterationNumber = this._owner_TCPServer._IterationNumber1;
							pSA.RecordFitnessValue = this._owner_TCPServer._RecordFitness1;
							pSA.SA_InitialTemparature = this._owner_TCPServer._InitialTemperature1;
							pSA.SA_CoolingFrequency = this._owner_TCPServer._CoolingFrequency1;
							pSA.SA_CoolingRate = this._owner_TCPServer._CoolingRate1;
							this._owner_TCPServer._pVRPG1.HeuristicParameters = pSA;
						}
						else if((int)this._owner_TCPServer._HeuristicType1 == sgnGeneticAlgorithm)
						{
							DralaTec.GA_Parameters pGA = new DralaTec.GA_Parameters();
							pGA.IterationNumber = this._owner_TCPServer._IterationNumber1;
							pGA.GA_PopulationSize = this._owner_TCPServer._PopulationSize1;
							pGA.GA_CrossoverRate = this._owner_TCPServer._CrossoverRate1;
							pGA.GA_MutationRate = this._owner_TCPServer._MutationRate1;
							this._owner_TCPServer._pVRPG1.HeuristicParameters = pGA;
						}
						this._RR1 = this._owner_TCPServer._pVRPG1.Solve(this._owner_TCPServer._CostType1);
						logPerformname = "\nType: Vehicle Routing Problem "
							+ "\nVRP Type: "
							+ "\nHeuristic Type: " + Convert.ToString(this._owner_TCPServer._HeuristicType1)
							+ "\nCost Type: " + Convert.ToString(this._owner_TCPServer._CostType1)
							+ "\nUseTimePenalty: " + Convert.ToString(this._owner_TCPServer._UseTimePenalty1);
					}
				}
			}
			else if(this._owner_TCPServer._RGType == RGType.ServiceArea)
			{
				this._owner_TCPServer._pSAG1 = null;
				this._owner_TCPServer._pSAG1 = new DralaTec.ServiceAreaGenerator();
				this._owner_TCPServer._pSAG1.RouteFile = this._owner_TCPServer._pRF1;
				this._owner_TCPServer._pSAG1.Facilities = this._owner_TCPServer._pFgs1;
				this._owner_TCPServer._pSAG1.Barriers = this._owner_TCPServer._pBrs1;
				if(this._RR1 != null)
				{
					if(this._owner_TCPServer._pSAG1 != null)
					{
						this._owner_TCPServer._pSAG1.AStarWeight = this._owner_TCPServer._AStar1;
						this._owner_TCPServer._pSAG1.DefaultStartTime = this._owner_TCPServer._DefaultStartTime1;
						this._owner_TCPServer._pSAG1.UseHierarchy = this._owner_TCPServer._UseHierarchy1;
						this._owner_TCPServer._pSAG1.HierarchySearchCount = this._owner_TCPServer._HierarchySearchCount1;
						this._owner_TCPServer._pSAG1.OverlapType = this._owner_TCPServer._OverlapType1;

						this._RR1 = this._owner_TCPServer._pSAG1.Solve(this._owner_TCPServer._CostType1);
						logPerformname = "\nType: Service Area " 
							+ "\nOverlap Type: " + Convert.ToString(this._owner_TCPServer._OverlapType1);
					}
				}
			}
			else if(this._owner_TCPServer._RGType == RGType.ClosestFacilities)
			{
				this._owner_TCPServer._pCFG1 = null;
				this._owner_TCPServer._pCFG1 = new DralaTec.ClosestFacilityGenerator();
				this._owner_TCPServer._pCFG1.RouteFile = this._owner_TCPServer._pRF1;
				this._owner_TCPServer._pCFG1.Facilities = this._owner_TCPServer._pFgs1;
				this._owner_TCPServer._pCFG1.Barriers = this._owner_TCPServer._pBrs1;
				// For closest facility, the first collection holds the facilities and the second
				// holds the incidents added by Request_Flag2.
				this._owner_TCPServer._pCFG1.Incidents = this._owner_TCPServer._pFgs2;
				if(this._RR1 != null)
				{
					if(this._owner_TCPServer._pCFG1 != null)
					{
						this._owner_TCPServer._pCFG1.AStarWeight = this._owner_TCPServer._AStar1;
						this._owner_TCPServer._pCFG1.DefaultStartTime = this._owner_TCPServer._DefaultStartTime1;
						this._owner_TCPServer._pCFG1.UseHierarchy = this._owner_TCPServer._UseHierarchy1;
						this._owner_TCPServer._pCFG1.HierarchySearchCount = this._owner_TCPServer._HierarchySearchCount1;
						this._owner_TCPServer._pCFG1.IsIncidentToFacility = this._owner_TCPServer._IsIncidentToFacility1;

						this._RR1 = this._owner_TCPServer._pCFG1.Solve(this._owner_TCPServer._CostType1);
						logPerformname =  "\nType: ClosestFacilities " 
							+ "\nIsIncidentToFacility: " + Convert.ToString(this._owner_TCPServer._IsIncidentToFacility1);
					}
				}
			}
			else if(this._owner_TCPServer._RGType == RGType.MinimumSpanningTree || this._owner_TCPServer._RGType == RGType.CenterProblem
				|| this._owner_TCPServer._RGType == RGType.MedianProblem)
			{
				this._owner_TCPServer._pLAG1 = null;
				this._owner_TCPServer._pLAG1 = new DralaTec.LocationAnalysisGenerator();
				this._owner_TCPServer._pLAG1.RouteFile = this._owner_TCPServer._pRF1;
				this._owner_TCPServer._pLAG1.Stops = this._owner_TCPServer._pFgs1;
				this._owner_TCPServer._pLAG1.Barriers = this._owner_TCPServer._pBrs1;
				if(this._RR1 != null)
				{
					if(this._owner_TCPServer._pLAG1 != null)
					{

						this._owner_TCPServer._pLAG1.AStarWeight = this._owner_TCPServer._AStar1;
						this._owner_TCPServer._pLAG1.DefaultStartTime = this._owner_TCPServer._DefaultStartTime1;
						this._owner_TCPServer._pLAG1.UseHierarchy = this._owner_TCPServer._UseHierarchy1;
						this._owner_TCPServer._pLAG1.HierarchySearchCount = this._owner_TCPServer._HierarchySearchCount1;
						// The location analysis type is the offset of _RGType from
						// RGType.MinimumSpanningTree. It is also written back to the server
						// setting.
						this._owner_TCPServer._pLAG1.LocationAnalysisType = this._owner_TCPServer._LocationAnalysisType1 = (DralaTec.SGN_LocationAnalysisType)(this._owner_TCPServer._RGType - RGType.MinimumSpanningTree);
						this._owner_TCPServer._pLAG1.RouteType = this._owner_TCPServer._RouteType1;

						this._RR1 = this._owner_TCPServer._pLAG1.Solve(this._owner_TCPServer._CostType1);
					logPerformname = "\nType: " 
						+ Convert.ToString(this._owner_TCPServer._LocationAnalysisType1);
					
					}
				}
			}
			else
			{
				// For an unsupported generator type no solve runs, and _RR1 stays the newly
				// created result.
				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry("RouteGenerator Fail!",System.Diagnostics.EventLogEntryType.Error);
				}
			}

			if(this._RR1.RouteCount > 0)
			{
				DralaTec.Route route0 = this._RR1.get_Route(0);
				string path = "";
				for(int j = 0; j < route0.SegmentCount; ++j)
				{
					DralaTec.IRouteSegment pRouteSegment;
					pRouteSegment =  route0.get_RouteSegment(j);
					path += ((DralaTec.ISegment)pRouteSegment).RoadIndex + "\n";
				}

				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Solve_Complete) 
						+ "\n Route0 Solution: \n" + path);
				}
				
				// The reply is "<tempFolder>\,distance,time,routeCount", with distance and time
				// truncated to whole numbers. For example, a distance of 1234.7, a time of 56.2
				// and 2 routes give "...\,1234,56,2".
				this.str_returnValue = this._owner_TCPServer._tempFolder + "\\," + Convert.ToString((int)this._RR1.TotalDistance)+ "," 
					+ Convert.ToString((int)this._RR1.TotalTime)
					+ "," + Convert.ToString(this._RR1.RouteCount);
				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Solve_Complete) 
						+ logPerformname + "\n\nDistance:" + Convert.ToString(this._RR1.TotalDistance)
						+ "\nTime:" + Convert.ToString(this._RR1.TotalTime) 
						+ "\nRouteCount:" + Convert.ToString(this._RR1.RouteCount),System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_Solve_Complete);
					}
			}
			else
			{
				// With no routes, the reply keeps the same shape with distance -1, time -1 and a
				// count of 0.
				this.str_returnValue = this._owner_TCPServer._tempFolder + "\\,-1,-1,0";

				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Solve_Complete) 
						+ logPerformname + "\n\nDistance: -1\nTime: -1\nRouteCount: 0",System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_Solve_Complete);
				}
			}
		}

		/// <summary>
		/// Removes every barrier from the shared collection, including any kept across sessions
		/// when automatic clearing is off.
		/// </summary>
		private void Request_ClearBarriers()
		{
			this._owner_TCPServer._pBrs1.RemoveAll();

			if(this._owner_TCPServer._isUseLog == true)
			{
				this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_ClearBarriers)
					,System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_ClearBarriers);
			}

		}

		/// <summary>
		/// Adds a vehicle that starts and ends at the most recently added depot. For example, with
		/// three depots it uses index 2. When no depots exist, nothing is added and nothing is
		/// logged.
		/// </summary>
		private void Request_Vehicle(string[] fields)
		{

			DralaTec.Vehicle pV = new DralaTec.Vehicle();
			if(this._owner_TCPServer._pFgs2.Count > 0)
			{
				pV.StartDepot = this._owner_TCPServer._pFgs2.Count - 1;
				pV.EndDepot = this._owner_TCPServer._pFgs2.Count - 1;
				
				this._owner_TCPServer._pVes1.Add(pV);
			

				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Add_Vehicle)
						,System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_Add_Vehicle);
				}
			}
		}

		/// <summary>
		/// Adds a barrier from "Barrier,x,y,roadIndex,start,end,curb". A negative road index snaps
		/// the point to the nearest segment through the route file. A time window is attached only
		/// when start is at least 0 and end is positive. The curb approach is set only for 0, 1 or
		/// 2.
		/// </summary>
		private void Request_Barrier(string[] fields)
		{
			DralaTec.Barrier pBarrier = new DralaTec.Barrier();
			DralaTec.tagSGNPoint point;
			point.x = Convert.ToDouble(fields[1]);
			point.y = Convert.ToDouble(fields[2]);
			pBarrier.Position = point;
			if(Convert.ToInt32(fields[3]) < 0)
			{
				pBarrier.RoadIndex = this._owner_TCPServer._pRF1.GetSegmentRoadIndex(Convert.ToDouble(fields[1]),Convert.ToDouble(fields[2]));
			}
			else
			{
				pBarrier.RoadIndex = Convert.ToInt32(fields[3]);
			}
			if(Convert.ToInt32(fields[4]) >= 0 && Convert.ToInt32(fields[5]) > 0)
			{
				DralaTec.TimeWindows pTW = new DralaTec.TimeWindows();
				pTW.AddTimeWindow(Convert.ToInt32(fields[4]),Convert.ToInt32(fields[5]));
				pBarrier.TimeWindows = pTW;
			}
			if(Convert.ToInt32(fields[6]) >= 0 && Convert.ToInt32(fields[6]) < 3)
			{
				pBarrier.CurbApproach = Convert.ToInt32(fields[6]);
			}
			this._owner_TCPServer._pBrs1.Add(pBarrier);

			if(this._owner_TCPServer._isUseLog == true)
			{
				this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Add_Barrier) + "\nX:" + fields[1] 
				+ "\nY:" + fields[2]
				+ "\nRoadIndex:" + Convert.ToString(pBarrier.RoadIndex)
				+ "\nTimeWindows count:" + Convert.ToString(pBarrier.TimeWindows.Count)
				+ "\nStartTime:" + fields[4]
				+ "\nEndTime:" + fields[5]
				+ "\nCurbApproach:" + Convert.ToString(pBarrier.CurbApproach)
				,System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_Add_Barrier);
			}
		}
		/// <summary>
		/// Adds a first-collection point whose kind depends on the generator type. Shortest path,
		/// superior route and location analysis get a Stop. Service area and closest facility get a
		/// Facility. Vehicle routing gets an Order. Fields 1 to 6 are x, y, road index, window
		/// start, window end and curb approach, handled as in Request_Barrier. Any other generator
		/// type adds nothing.
		/// </summary>
		private void Request_Flag(string[] fields)
		{
			if(this._owner_TCPServer._RGType == RGType.ShortestPath || this._owner_TCPServer._RGType == RGType.SuperiorRoutePlanning 
				|| this._owner_TCPServer._RGType == RGType.MinimumSpanningTree || this._owner_TCPServer._RGType == RGType.CenterProblem
				|| this._owner_TCPServer._RGType == RGType.MedianProblem)
			{
				DralaTec.Stop stop = new DralaTec.Stop();
				DralaTec.tagSGNPoint point;
				point.x = Convert.ToDouble(fields[1]);
				point.y = Convert.ToDouble(fields[2]);
				
				stop.Position = point;
				if(Convert.ToInt32(fields[3]) < 0)
				{
					stop.RoadIndex = this._owner_TCPServer._pRF1.GetSegmentRoadIndex(Convert.ToDouble(fields[1]),Convert.ToDouble(fields[2]));
				}
				else
				{
					stop.RoadIndex = Convert.ToInt32(fields[3]);
				}
				if(Convert.ToInt32(fields[4]) >= 0 && Convert.ToInt32(fields[5]) > 0)
				{
					DralaTec.TimeWindows timeWindow;
					timeWindow = new DralaTec.TimeWindows();

					timeWindow.AddTimeWindow(Convert.ToInt32(fields[4]),Convert.ToInt32(fields[5]));
					stop.TimeWindows = timeWindow;
				}
				if(Convert.ToInt32(fields[6]) >= 0 && Convert.ToInt32(fields[6]) <= 2)
				{
					stop.CurbApproach = Convert.ToInt32(fields[6]);
				}
				// Stops also take duration from fields[7] and weight from fields[8]. These fields
				// are required, so a shorter line throws.
				stop.Duration = Convert.ToInt32(fields[7]);
				stop.Weight = Convert.ToDouble(fields[8]);
				this._owner_TCPServer._pFgs1.Add(stop);

				

				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Add_Flag)
					+"\nStop" 
					+ "\n\nX:" + fields[1] 
					+ "\nY:" + fields[2]
					+ "\nRoadIndex:" + Convert.ToString(stop.RoadIndex)
					+ "\nTimeWindows count:" + Convert.ToString(stop.TimeWindows.Count)
					+ "\nStartTime:" + fields[4]
					+ "\nEndTime:" + fields[5]
					+ "\nCurbApproach:" + Convert.ToString(stop.CurbApproach)
					+ "\nDuration:" + Convert.ToString(stop.Duration)
					+ "\nWeight:" + Convert.ToString(stop.Weight)
					,System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_Add_Flag);
				}
			}
			else if(this._owner_TCPServer._RGType == RGType.ServiceArea || this._owner_TCPServer._RGType == RGType.ClosestFacilities)
			{
				DralaTec.Facility facility = new DralaTec.Facility();
				DralaTec.tagSGNPoint point;
				point.x = Convert.ToDouble(fields[1]);
				point.y = Convert.ToDouble(fields[2]);
				
				facility.Position = point;
				if(Convert.ToInt32(fields[3]) < 0)
				{
					facility.RoadIndex = this._owner_TCPServer._pRF1.GetSegmentRoadIndex(Convert.ToDouble(fields[1]),Convert.ToDouble(fields[2]));
				}
				else
				{
					facility.RoadIndex = Convert.ToInt32(fields[3]);
				}
				if(Convert.ToInt32(fields[4]) >= 0 && (Convert.ToInt32(fields[5])) > 0)
				{
					DralaTec.TimeWindows timeWindow;
					timeWindow = new DralaTec.TimeWindows();

					timeWindow.AddTimeWindow(Convert.ToInt32(fields[4]),Convert.ToInt32(fields[5]));
					facility.TimeWindows = timeWindow;
				}
				if(Convert.ToInt32(fields[6]) >= 0 && Convert.ToInt32(fields[6]) <= 2)
				{
					facility.CurbApproach = Convert.ToInt32(fields[6]);
				}
				// fields[11] gives the number of range values that follow from fields[12]. For
				// example, "...,2,500,1000" adds ranges 500 and 1000. A count of 0 or less adds
				// none.
				if((Convert.ToInt32(fields[11])) > 0)
				{
					for(int i = 0; i < Convert.ToInt32(fields[11]);++i)
					{
						facility.AddRange(Convert.ToDouble(fields[12 + i]));
					}
				}
				this._owner_TCPServer._pFgs1.Add(facility);

				

				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Add_Flag)
						+"\nFacility"
						+ "\n\nX:" + fields[1] 
						+ "\nY:" + fields[2]
						+ "\nRoadIndex:" + Convert.ToString(facility.RoadIndex)
						+ "\nTimeWindows count:" + Convert.ToString(facility.TimeWindows.Count)
						+ "\nStartTime:" + fields[4]
						+ "\nEndTime:" + fields[5]
						+ "\nCurbApproach:" + Convert.ToString(facility.CurbApproach)
						+ "\nRange Count:" + Convert.ToString(facility.RangeCount),System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_Add_Flag);
				}
			}
			else if(this._owner_TCPServer._RGType == RGType.VehicleRoutingProblem)
			{
				DralaTec.Order order = new DralaTec.Order();
				DralaTec.tagSGNPoint point;
				point.x = Convert.ToDouble(fields[1]);
				point.y = Convert.ToDouble(fields[2]);
				
				order.Position = point;
				if(Convert.ToInt32(fields[3]) < 0)
				{
					order.RoadIndex = this._owner_TCPServer._pRF1.GetSegmentRoadIndex(Convert.ToDouble(fields[1]),Convert.ToDouble(fields[2]));
				}
				else
				{
					order.RoadIndex = Convert.ToInt32(fields[3]);
				}
				if(Convert.ToInt32(fields[4]) >= 0 && (Convert.ToInt32(fields[5])) > 0)
				{
					DralaTec.TimeWindows timeWindow;
					timeWindow = new DralaTec.TimeWindows();

					timeWindow.AddTimeWindow(Convert.ToInt32(fields[4]),Convert.ToInt32(fields[5]));
					order.TimeWindows = timeWindow;
				}
				if(Convert.ToInt32(fields[6]) >= 0 && Convert.ToInt32(fields[6]) <= 2)
				{
					order.CurbApproach = Convert.ToInt32(fields[6]);
				}
				// Orders read duration, weight, delivery and pickup from fields[7] to fields[10].
				order.Duration = Convert.ToInt32(fields[7]);
				order.Weight = Convert.ToDouble(fields[8]);
				order.Delivery = Convert.ToDouble(fields[9]);
				order.Pickup = Convert.ToDouble(fields[10]);
				this._owner_TCPServer._pFgs1.Add(order);
				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Add_Flag)
					+"\nOrder" 
					+ "\n\nX:" + fields[1] 
					+ "\nY:" + fields[2]
					+ "\nRoadIndex:" + Convert.ToString(order.RoadIndex)
					+ "\nTimeWindows count:" + Convert.ToString(order.TimeWindows.Count)
					+ "\nStartTime:" + fields[4]
					+ "\nEndTime:" + fields[5]
					+ "\nCurbApproach:" + Convert.ToString(order.CurbApproach)
					+ "\nDuration:" + Convert.ToString(order.Duration)
					+ "\nWeight:" + Convert.ToString(order.Weight)
					+ "\nDelivery:" + Convert.ToString(order.Delivery)
					+ "\nPickup:" + Convert.ToString(order.Pickup)
					,System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_Add_Flag);
				}
			}
		}

		/// <summary>
		/// Adds a second-collection point. For closest facility this is an Incident. For vehicle
		/// routing it is a Depot plus a vehicle based at that depot. Any other generator type adds
		/// nothing. Fields 1 to 6 are read as in Request_Flag.
		/// </summary>
		private void Request_Flag2(string[] fields)
		{
			if(this._owner_TCPServer._RGType == RGType.ClosestFacilities)
			{
				DralaTec.Incident flag = new DralaTec.Incident();
				DralaTec.tagSGNPoint point;
				point.x = Convert.ToDouble(fields[1]);
				point.y = Convert.ToDouble(fields[2]);
				
				flag.Position = point;
				if(Convert.ToInt32(fields[3]) < 0)
				{
					flag.RoadIndex = this._owner_TCPServer._pRF1.GetSegmentRoadIndex(Convert.ToDouble(fields[1]),Convert.ToDouble(fields[2]));
				}
				else
				{
					flag.RoadIndex = Convert.ToInt32(fields[3]);
				}
				if(Convert.ToInt32(fields[4]) >= 0 && Convert.ToInt32(fields[5]) > 0)
				{
					DralaTec.TimeWindows timeWindow;
					timeWindow = new DralaTec.TimeWindows();
					timeWindow.AddTimeWindow(Convert.ToInt32(fields[4]),Convert.ToInt32(fields[5]));
					flag.TimeWindows = timeWindow;
				}
				if(Convert.ToInt32(fields[6]) >= 0 && Convert.ToInt32(fields[6]) <= 2)
				{
					flag.CurbApproach = Convert.ToInt32(fields[6]);
				}
				// The target facility count and the range are set only when positive. Otherwise
				// the incident keeps the library defaults.
				if((Convert.ToInt32(fields[7])) > 0)
				{
					flag.TargetFacilitiesCount = Convert.ToInt32(fields[7]);
				}
				if(Convert.ToDouble(fields[8]) > 0)
				{
					flag.Range = Convert.ToDouble(fields[8]);
				}
				this._owner_TCPServer._pFgs2.Add(flag);
				

				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Add_Flag2)
						+ "\nX:" + fields[1] 
						+ "\nY:" + fields[2]
						+ "\nRoadIndex:" + Convert.ToString(flag.RoadIndex)
						+ "\nTimeWindows count:" + Convert.ToString(flag.TimeWindows.Count)
						+ "\nStartTime:" + fields[4]
						+ "\nEndTime:" + fields[5]
						+ "\nCurbApproach:" + Convert.ToString(flag.CurbApproach)
						+ "\nTargetFacilitiesCount:" + Convert.ToString(flag.TargetFacilitiesCount)
						+ "\nRange:" + Convert.ToString(flag.Range)
					,System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_Add_Flag2);
				}
			}
			else if(this._owner_TCPServer._RGType == RGType.VehicleRoutingProblem)
			{
				DralaTec.Depot depot = new DralaTec.Depot();
				DralaTec.Vehicle vehicle = new DralaTec.Vehicle();
				DralaTec.tagSGNPoint point;
				point.x = Convert.ToDouble(fields[1]);
				point.y = Convert.ToDouble(fields[2]);
				
				depot.Position = point;
				if(Convert.ToInt32(fields[3]) < 0)
				{
					depot.RoadIndex = this._owner_TCPServer._pRF1.GetSegmentRoadIndex(Convert.ToDouble(fields[1]),Convert.ToDouble(fields[2]));
				}
				else
				{
					depot.RoadIndex = Convert.ToInt32(fields[3]);
				}
				if(Convert.ToInt32(fields[4]) >= 0 && Convert.ToInt32(fields[5]) > 0)
				{
					DralaTec.TimeWindows timeWindow;
					timeWindow = new DralaTec.TimeWindows();
					timeWindow.AddTimeWindow(Convert.ToInt32(fields[4]),Convert.ToInt32(fields[5]));
					depot.TimeWindows = timeWindow;
				}
				if(Convert.ToInt32(fields[6]) >= 0 && Convert.ToInt32(fields[6]) <= 2)
				{
					depot.CurbApproach = Convert.ToInt32(fields[6]);
				}
				this._owner_TCPServer._pFgs2.Add(depot);
				// The new vehicle points at the depot just added. For example, the first depot is
				// index 0, so its vehicle starts and ends at 0.
				vehicle.StartDepot = this._owner_TCPServer._pFgs2.Count - 1;
				vehicle.EndDepot = this._owner_TCPServer._pFgs2.Count - 1;
				this._owner_TCPServer._pVes1.Add(vehicle);

				if(this._owner_TCPServer._isUseLog == true)
				{
					this._owner_TCPServer.eventLog1.WriteEntry(System.Convert.ToString(NS_LogEventID.SNO3_Add_Flag2) + "\nX:" + fields[1] 
						+ "\nY:" + fields[2]
						+ "\nRoadIndex:" + Convert.ToString(depot.RoadIndex)
						+ "\nTimeWindows count:" + Convert.ToString(depot.TimeWindows.Count)
						+ "\nStartTime:" + fields[4]
						+ "\nEndTime:" + fields[5]
						+ "\nCurbApproach:" + Convert.ToString(depot.CurbApproach)
					,System.Diagnostics.EventLogEntryType.Information,(int)NS_LogEventID.SNO3_Add_Flag2);
				}
			}
		}
		/// <summary>
		/// Timer callback on a thread-pool thread every 15 seconds. Equal timestamps mean no
		/// Receive completed since the previous tick, so the listener is stopped. Otherwise the
		/// latest time is copied for the next comparison. Example: reads at 3 s and 20 s pass the
		/// ticks at 15 s and 30 s, and the tick at 45 s stops the listener.
		/// </summary>
		private void CheckClientCommInterval(System.Object o)
		{
			if(this.m_lastReceiveDateTime.Equals(this.m_currentReceiveDateTime) == true)
			{
				this.StopSocketListener();
			}
			else
			{
				this.m_lastReceiveDateTime = m_currentReceiveDateTime;
			}
		}

		#region Private Variables

		/// <summary>
		/// Integer values cast to the library's export type, export mode, shape type, location
		/// analysis type and heuristic type enums by the handlers above. The export mode values are
		/// distinct bits combined with |=.
		/// </summary>
		private const int sgnDecimals = 0;
		private const int sgnArcIndex = 2;
		private const int sgnRoadName = 4;
		private const int sgnLength = 8;
		private const int sgnTime = 16;
		private const int sgnTurn = 32;
		private const int sgnIsTurnNodePoint = 128;
		private const int sgnPolyline = 0;
		private const int sgnMinimumSpanningTree = 0;
		private const int sgnCenterProblem = 1;
		private const int sgnMedianProblem = 2;
		private const int sgnSimulatedAnnealing = 3;
		private const int sgnGeneticAlgorithm = 4;
		/// <summary>
		/// Reply text collected during the session and sent by GoResponse when "[EOF]" arrives.
		/// Handlers either overwrite it or, as in ModifyProperty, fill it only while it is empty.
		/// </summary>
		private string str_returnValue = "";
		
		/// <summary>
		/// Result of the last solve on this listener, read by every export command. It starts as an
		/// empty result, so exports before any solve write nothing.
		/// </summary>
		private DralaTec.RouteResult _RR1 = new DralaTec.RouteResult();
		
		/// <summary>
		/// Carries a partial line from one receive to the next until its CRLF arrives.
		/// </summary>
		private System.Text.StringBuilder m_oneLineBuf    = new System.Text.StringBuilder();	

			/// <summary>
			/// Owning server that holds the shared collections, settings, route file, temp folder
			/// and event log used by every command.
			/// </summary>
			internal TCPServer _owner_TCPServer;
			
		private System.Net.Sockets.Socket m_clientSocket = null;					// Socket to communicate with client
		
		/// <summary>
		/// Set by the listener thread on a read failure and by StopSocketListener, which the timer
		/// callback may also call.
		/// </summary>
		private bool m_stopClient = false;							// Stop monitoring client socket
		private System.Threading.Thread m_clientListenerThread = null;// Client socket listener thread
		
		/// <summary>
		/// Polled by the owner through IsMarkedForDeletion.
		/// </summary>
		private bool m_markedForDeletion = false;					// TRUE if this thread should be killed
		
		/// <summary>
		/// Each listener starts in FILE_NAME_READ, so the first line of every connection resets the
		/// shared inputs.
		/// </summary>
		private STATE m_processState = STATE.FILE_NAME_READ;		// Client transaction state
		/// <summary>
		/// Set during the logging phase of Request_RouteGenerator and checked before each command
		/// is dispatched.
		/// </summary>
		private bool _isSolving = false;
		
		/// <summary>
		/// The timer compares this value with m_currentReceiveDateTime, which the read loop updates
		/// after every successful Receive.
		/// </summary>
		private System.DateTime m_lastReceiveDateTime;
		private System.DateTime m_currentReceiveDateTime;
		public static string DEFAULT_FILE_STORE_LOC = "C:\\TCP\\";	// Where files should be stored
		public enum STATE {FILE_NAME_READ, DATA_READ, FILE_CLOSED}	// State of transaction
		#endregion
		
	}
}
