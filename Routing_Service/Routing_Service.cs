/*
 * Sends route-search and export settings to a remote routing server, and defines the value holders
 * and a buffer routine used alongside it. Each RoutePropertyHandler setter connects through
 * RouteFinder's static members and writes one comma-separated command line ending in CRLF. It then
 * writes a separate "[EOF]" line, usually blocks on a reply, and disconnects, so every assignment
 * is its own round trip. Because the socket and address live on RouteFinder's statics, all
 * handlers share one server and one socket. RouteFinderProperties, RoutePoint, RouteInfo,
 * NetworkServiceInfo and RectangleD only carry values. BufferAnalysis buffers every feature of a
 * class, unions the results, keeps one polygon and writes it into a new feature file.
 */
using System;
using System.Data;
using System.Collections.Generic;

using System.Text;

using System.IO;
using System.Globalization;

using System.Net.Sockets;

using System.Runtime.InteropServices;

using System.Web;
using System.Web.Services;

using System.Xml.XPath;

using SGSFCOMS;
using SGCore;
using SGDataAccess;
using SuperObjects2;

namespace Routing_Service
{
    /// <summary>
    /// RoutePropertyHandler에 대한 요약 설명입니다.
    /// </summary>
    public class RoutePropertyHandler
    {
        /// <summary>
        /// Leaves RouteFinder's address fields as they are, so the setters use whatever address the
        /// two-argument constructor or other code stored last.
        /// </summary>
        public RoutePropertyHandler()
        {
        }

        /// <summary>
        /// Sets the server address on RouteFinder's static fields, so every RoutePropertyHandler
        /// and every other user of RouteFinder shares the same server.
        /// </summary>
        public RoutePropertyHandler(string RemoteIP, int Port)
        {
            // These are static assignments, so creating a second handler with another address
            // redirects every existing handler to that address as well.
            RouteFinder.remoteIP = RemoteIP;
            RouteFinder.connPort = Port;
        }

        /// <summary>
        /// Unlike the ModifyProperty setters, this one sends a ModifyRGType command and reads no
        /// reply before disconnecting.
        /// </summary>
        public RouteGeneratorType RouteGeneratorType
        {
            set
            {
                // When NConnect reports failure, the setter returns before sending anything, so
                // the caller gets no sign that the value was not applied. Every setter below
                // starts with this same check.
                if (!RouteFinder.NConnect())
                    return;

                // The enum is sent as its integer value, so the numbering must match what the
                // server expects.
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyRGType," + Convert.ToString((int)value) + ",False,"
                  + "\r\n");
                // Example: a value whose integer is 2 goes out as "ModifyRGType,2,False,\r\n"; the
                // fields are the command, the value and a fixed "False" flag, with a trailing
                // comma before CRLF.
                RouteFinder.clientSocket.Send(bSendData);
                // The "[EOF]" line goes out as its own Send after the command line. Every setter
                // in this class ends its command batch this way.
                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                // No Receive call comes before this disconnect, so the setter returns as soon as
                // both lines are sent.
                RouteFinder.NDisconnect();
            }
        }

        /// <summary>
        /// Each ModifyProperty setter sends the command name, a section ("Finder" or "Export"), a
        /// property name and the value, all comma-separated.
        /// </summary>
        public CostType CostType
        {
            set
            {
                // A connection is opened and closed for this one value, so setting several
                // properties in a row costs one connect and one disconnect per assignment.
                if (!RouteFinder.NConnect())
                    return;

                // Example: an enum value whose integer is 1 sends
                // "ModifyProperty,Finder,CostType,1,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,CostType,"
                  + Convert.ToString((int)value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                // The reply is read into a 128-byte buffer but its content is not checked; the
                // Receive call only waits for the server to answer before the socket is closed.
                Byte[] receiveBytes = new Byte[128];

                // Socket.Receive blocks until the server sends at least one byte or the socket
                // fails, so a server that never answers stalls this setter. Any reply bytes past
                // the first 128 are left unread when the socket closes.
                RouteFinder.clientSocket.Receive(receiveBytes);

                // Closing here means no connection stays open between property assignments.
                RouteFinder.NDisconnect();
              
            }
        }

        public TimePenaltyType UseTimePenalty
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // The wire name UseTimePenalty matches the property name, and the enum is sent as
                // its integer. Example: integer value 0 sends
                // "ModifyProperty,Finder,UseTimePenalty,0,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,UseTimePenalty," + Convert.ToString((int)value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);

                RouteFinder.NDisconnect();
               
            }
        }

        public RouteType RouteType
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: a RouteType whose integer is 3 sends
                // "ModifyProperty,Finder,RouteType,3,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,RouteType,"
                  + Convert.ToString((int)value) + ",\r\n");

                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);

                RouteFinder.NDisconnect();
            }
        }

        public OverlapType OverlapType
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Like the other enum setters, only the numeric value reaches the server, so
                // reordering or renumbering OverlapType changes what the server receives.
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,OverlapType,"
                 + Convert.ToString((int)value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public ShortestPathType ShortestPathType
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // The wire name is "SPType", not the C# property name ShortestPathType, so
                // renaming the property must not change this string.
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,SPType,"
                 + Convert.ToString((int)value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public HeuristicType HeuristicType
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: an integer value of 1 sends
                // "ModifyProperty,Finder,HeuristicType,1,\r\n". RouteFinderProperties defaults
                // this setting to Simulated_Annealing on the client, but that default reaches the
                // server only through this setter.
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,HeuristicType,"
                    + Convert.ToString((int)value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                
                RouteFinder.NDisconnect();
            }
        }

        public TSPType TSPType
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // RouteFinderProperties defaults TSPType to Reorder; assigning that value here
                // sends its integer under the name "TSPType".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,TSPType,"
                   + Convert.ToString((int)value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public IncidentToFacilityType IsIncidentToFacility
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // The enum is sent as an integer under the same name as the property,
                // IsIncidentToFacility.
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,IsIncidentToFacility,"
                   + Convert.ToString((int)value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        /// <summary>
        /// Double setters in this class all format with the invariant culture. Example: 1.5 goes
        /// out as "ModifyProperty,Finder,AStarWeight,1.5,\r\n", never "1,5".
        /// </summary>
        public double AStarWeight
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Doubles are written with the invariant culture's formatting, so the decimal point
                // never clashes with the comma-separated command fields.
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,AStarWeight,"
                   + Convert.ToString(value, CultureInfo.InvariantCulture) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public int DefaultStartTime
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Ints are sent as plain decimal text. Example: the client default of 480 sends
                // "ModifyProperty,Finder,DefaultStartTime,480,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,DefaultStartTime,"
                   + Convert.ToString(value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public bool UseHierarchy
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Booleans go out as "True" or "False".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,UseHierarchy,"
                   + Convert.ToString(value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }
        public int HierarchySearchCount
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // No range check is made on the client; a value of 0 or a negative count is sent
                // to the server unchanged.
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,HierarchySearchCount,"
                   + Convert.ToString(value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public double EarlyTimeWeight
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: the client default 10 is formatted as "10", sending
                // "ModifyProperty,Finder,EarlyTimeWeight,10,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,EarlyTimeWeight,"
                   + Convert.ToString(value, CultureInfo.InvariantCulture) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public double LateTimeWeight
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: the client default 100 sends
                // "ModifyProperty,Finder,LateTimeWeight,100,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,LateTimeWeight,"
                   + Convert.ToString(value, CultureInfo.InvariantCulture) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public bool ReturnStartFlag
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: false sends "ModifyProperty,Finder,ReturnStartFlag,False,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,ReturnStartFlag,"
                   + Convert.ToString(value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public double OverLoadWeight
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: the client default 100 sends
                // "ModifyProperty,Finder,OverLoadWeight,100,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,OverLoadWeight,"
                   + Convert.ToString(value, CultureInfo.InvariantCulture) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public double TotalTimeWeight
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: the client default 10 sends
                // "ModifyProperty,Finder,TotalTimeWeight,10,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,TotalTimeWeight,"
                   + Convert.ToString(value, CultureInfo.InvariantCulture) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public int IterationNumber
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: the client default 100 sends
                // "ModifyProperty,Finder,IterationNumber,100,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,IterationNumber,"
                   + Convert.ToString(value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public bool RecordFitness
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Booleans are sent as "True" or "False" here too. Example: true sends
                // "ModifyProperty,Finder,RecordFitness,True,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,RecordFitness,"
                   + Convert.ToString(value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public double InitialTemperature
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: the client default 500 sends
                // "ModifyProperty,Finder,InitialTemperature,500,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,InitialTemperature,"
                   + Convert.ToString(value, CultureInfo.InvariantCulture) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public int CoolingFrequency
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: the client default 10 sends
                // "ModifyProperty,Finder,CoolingFrequency,10,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,CoolingFrequency,"
                   + Convert.ToString(value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public double CoolingRate
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: the client default 0.9 is written as "0.9" under the invariant culture,
                // sending "ModifyProperty,Finder,CoolingRate,0.9,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,CoolingRate,"
                   + Convert.ToString(value, CultureInfo.InvariantCulture) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public int PopulationSize
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: the client default 10 sends
                // "ModifyProperty,Finder,PopulationSize,10,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,PopulationSize,"
                   + Convert.ToString(value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public double CrossoverRate
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: the client default 0.95 sends
                // "ModifyProperty,Finder,CrossoverRate,0.95,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,CrossoverRate,"
                   + Convert.ToString(value, CultureInfo.InvariantCulture) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public double MutationRate
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: the client default 0.05 sends
                // "ModifyProperty,Finder,MutationRate,0.05,\r\n". Values outside 0 to 1 are not
                // rejected on the client.
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Finder,MutationRate,"
                   + Convert.ToString(value, CultureInfo.InvariantCulture) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public ShapeType ExportShpaeType
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // This setter and the other Export settings use the Export section in place of
                // Finder; the property name is sent exactly as spelled here.
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Export,ExportShpaeType,"
                   + Convert.ToString((int)value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public bool IsShowRoadIndex
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: true sends "ModifyProperty,Export,IsShowRoadIndex,True,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Export,IsShowRoadIndex,"
                   + Convert.ToString(value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public bool IsShowRoadName
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: false sends "ModifyProperty,Export,IsShowRoadName,False,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Export,IsShowRoadName,"
                   + Convert.ToString(value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }
        public bool IsShowLength
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Sent under the Export section like the other IsShow flags, not under Finder.
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Export,IsShowLength,"
                   + Convert.ToString(value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }
        public bool IsShowTime
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: true sends "ModifyProperty,Export,IsShowTime,True,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Export,IsShowTime,"
                   + Convert.ToString(value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }
        public bool IsShowTurn
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: true sends "ModifyProperty,Export,IsShowTurn,True,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Export,IsShowTurn,"
                   + Convert.ToString(value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public SegmentType ExportSegmentType
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // The enum goes out as its integer under the Export section. Example: integer 1
                // sends "ModifyProperty,Export,ExportSegmentType,1,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Export,ExportSegmentType,"
                   + Convert.ToString((int)value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);
                RouteFinder.NDisconnect();
            }
        }

        public PointType ExportPointType
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;

                // Example: a PointType whose integer is 0 sends
                // "ModifyProperty,Export,ExportPointType,0,\r\n".
                byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ModifyProperty,Export,ExportPointType,"
                   + Convert.ToString((int)value) + ",\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                bSendData = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData);

                Byte[] receiveBytes = new Byte[128];

                RouteFinder.clientSocket.Receive(receiveBytes);

                RouteFinder.NDisconnect();
            }
        }
        public int ServiceID
        {
            set
            {
                if (!RouteFinder.NConnect())
                    return;
                // A negative ID skips the ChangeDB command, so only "[EOF]" is sent; no reply is
                // read for this command.
                if (value >= 0)
                {
                    // Example: ServiceID 3 sends "ChangeDB,3,False,\r\n", which has the same shape
                    // as the ModifyRGType command.
                    byte[] bSendData = System.Text.Encoding.ASCII.GetBytes("ChangeDB," + Convert.ToString(value) + ",False,"
                      + "\r\n");
                    RouteFinder.clientSocket.Send(bSendData);
                }
                // "[EOF]" is sent whether or not the ChangeDB line was, so a negative value still
                // opens and closes a connection.
                byte[] bSendData2 = System.Text.Encoding.ASCII.GetBytes("[EOF]" + "\r\n");
                RouteFinder.clientSocket.Send(bSendData2);

                // As with RouteGeneratorType, the socket closes without waiting for an answer to
                // ChangeDB.
                RouteFinder.NDisconnect();
            }
        }
    }

    /// <summary>
    /// The Serializable attribute lets RoutePoint instances pass through .NET serialization. Its
    /// public fields and their initializers are the whole object.
    /// </summary>
    [Serializable]
    public class RoutePoint
    {
        public int Index;
        public double X;
        public double Y;
        public int TWStart;
        public int TWEnd;
        public int CurbApproach;
        public double Weight;
        public double Pickup;
        /// <summary>
        /// Delivery, Duration, RangeCount, Range and TargetFacilitiesCount start with non-zero
        /// defaults. All other fields start at zero.
        /// </summary>
        public double Delivery = 100;
        public int Duration = 180;
        public double Capacity;
        public int RangeCount = 1;
        /// <summary>
        /// Range is kept as text, not a number, and defaults to "500" alongside a RangeCount of 1.
        /// </summary>
        public string Range = "500";
        public int TargetFacilitiesCount = 1;
    }

    /// <summary>
    /// Outside this assembly, NetworkServiceInfo can only be read. Until code in this assembly
    /// fills the fields, the numbers read 0 and the strings and Extent read null.
    /// </summary>
    public class NetworkServiceInfo
    {
        internal int _ServiceID;
        internal string _NRT;
        internal string _WGT;
        internal int _SegmentCount;
        /// <summary>
        /// The fields are internal so code in this assembly can fill them; outside callers can only
        /// read them.
        /// </summary>
        internal RectangleD _Extent;

        public int ServiceID
        {
            get { return _ServiceID; }
        }

        public string NRT
        {
            get { return _NRT; }
        }

        public string WGT
        {
            get { return _WGT; }
        }

        public int SegmentCount
        {
            get { return _SegmentCount; }
        }

        public RectangleD Extent
        {
            get { return _Extent; }
        }

    }

    /// <summary>
    /// A value of -1 on every side marks a rectangle that has not been set.
    /// </summary>
    public class RectangleD
    {
        private double _Left = -1;
        /// <summary>
        /// Every side has a public setter, so a RectangleD created as unset can be filled one side
        /// at a time.
        /// </summary>
        public double Left
        {
            get { return _Left; }
            set { _Left = value; }
        }

        private double _Right = -1;
        public double Right
        {
            get { return _Right; }
            set { _Right = value; }
        }

        private double _Top = -1;
        public double Top
        {
            get { return _Top; }
            set { _Top = value; }
        }

        private double _Bottom = -1;
        public double Bottom
        {
            get { return _Bottom; }
            set { _Bottom = value; }
        }

        /// <summary>
        /// Repeats the -1 field initializers, so a rectangle built with no arguments is in the
        /// unset state.
        /// </summary>
        public RectangleD()
        {
            _Left = -1;
            _Right = -1;
            _Top = -1;
            _Bottom = -1;
        }

        /// <summary>
        /// The parameter order is Left, Right, Top, Bottom, not Left, Top, Right, Bottom, so
        /// callers passing corner pairs must keep this order.
        /// </summary>
        public RectangleD(double Left, double Right, double Top, double Bottom)
        {
            _Left = Left;
            _Right = Right;
            _Top = Top;
            _Bottom = Bottom;
        }
    }
    /// <summary>
    /// Plain result holder. Its bounds are four separate doubles rather than a RectangleD, so they
    /// start at 0 rather than the -1 unset marker.
    /// </summary>
    public class RouteInfo
    {
        public double TotalDistance;
        public double TotalTime;
        public int RouteCount;
        /// <summary>
        /// These per-segment lists are not created here; they stay null until a caller fills them.
        /// </summary>
        public List<int> RoadIndex;
        public List<string> RoadName;
        public List<double> Length;
        public List<double> Time;
        public List<int> Turn;
        public List<double> TurnNodePoint_x;
        public List<double> TurnNodePoint_y;
        /// <summary>
        /// NavigateData has no initializer and starts null, unlike the string fields below it,
        /// which start empty.
        /// </summary>
        public string NavigateData;
        public double Left;
        public double Top;
        public double Right;
        public double Bottom;
        /// <summary>
        /// AppendFile starts null; nothing in this class creates it.
        /// </summary>
        public AppendFile AppendFile;
        public string TempFolder = "";
        public string MapFile = "";
        public string Segment = "";
        public string SegmentList = "";
        public string PointList = "";
    }

    /// <summary>
    /// Holds search defaults on the client; values reach the server only when assigned to the
    /// matching RoutePropertyHandler setters.
    /// </summary>
    public class RouteFinderProperties
    {
        public bool IsRealTrafficInfo;

        /// <summary>
        /// ServiceID starts at 0. Passing it to RoutePropertyHandler.ServiceID would send
        /// "ChangeDB,0,False,\r\n", since only negative values skip that command.
        /// </summary>
        public int ServiceID;

        /// <summary>
        /// Enum fields without an initializer start at the enum's zero value.
        /// </summary>
        public RouteGeneratorType RouteGeneratorType;

        //경로우선순위
        public CostType CostType;

        //혼잡비용계산
        public TimePenaltyType UseTimePenalty;

        public RouteType RouteType;

        public OverlapType OverlapType;

        //최단경로형태
        public ShortestPathType ShortestPathType;

        /// <summary>
        /// HeuristicType and TSPType are the only enum fields here given a non-zero default.
        /// </summary>
        public HeuristicType HeuristicType = HeuristicType.Simulated_Annealing;
        public TSPType TSPType = TSPType.Reorder;
        public IncidentToFacilityType IsIncidentToFacility;

        //Default Start Time [분 단위]
        public int DefaultStartTime = 480;
        //명목 운행 속도[km/h]
        public double AStarWeight;
        //계층그래프 사용 유무
        public bool UseHierarchy;
        //계층 그래프 탐색 횟수
        public int HierarchySearchCount;
        //시작점 귀환 유무
        public bool ReturnStartFlag;

        //세대 별 적응도 기록 유무
        public bool RecordFitness;

        //Early Time Weight
        public double EarlyTimeWeight = 10;
        //Late Time Weight
        public double LateTimeWeight = 100;
        //Spare Capacity Weight
        public double OverLoadWeight = 100;
        //Total Time Weight
        public double TotalTimeWeight = 10;

        //반복횟수
        public int IterationNumber = 100;

        //초기 온도
        public double InitialTemperature = 500;
        //냉각 스텝
        public int CoolingFrequency = 10;
        //냉각비율
        public double CoolingRate = 0.9;

        //개체수
        public int PopulationSize = 10;
        //교배율
        public double CrossoverRate = 0.95;
        //돌연변이율
        public double MutationRate = 0.05;
    }

    /// <summary>
    /// Holds no state between calls. Every public method rebuilds the buffer from scratch through
    /// GetBufferFeatureClass.
    /// </summary>
    public class BufferAnalysis
    {
        /// <summary>
        /// Returns the single merged buffer feature, read back as the first feature of the output
        /// class.
        /// </summary>
        public IFeature FeatureBuffer(IFeatureClass FeatureClass, double Distance, double AngularTolerance)
        {
            // Passing an empty path makes the buffer go to temp.geo in the system temp folder, so
            // the returned feature comes from that file.
            IFeatureClass pFeatureClass = GetBufferFeatureClass(FeatureClass, Distance, AngularTolerance, "");

            // The cursor is opened on the newly written class, which this method fills with one
            // feature.
            IFeatureCursor pFeatureCursor = pFeatureClass.Search(null);

            return pFeatureCursor.NextFeature();
        }

        /// <summary>
        /// Returns the geometry of the merged buffer feature; this fails if the output class holds
        /// no feature.
        /// </summary>
        public IGeometry GeometryBuffer(IFeatureClass FeatureClass, double Distance, double AngularTolerance)
        {
            IFeatureClass pFeatureClass = GetBufferFeatureClass(FeatureClass, Distance, AngularTolerance, "");
            IFeatureCursor pFeatureCursor = pFeatureClass.Search(null);
            IFeature pFeature = pFeatureCursor.NextFeature();
            return pFeature.Geometry;
        }

        /// <summary>
        /// Writes the merged buffer to FilePath, as a shape file when the path ends in "shp" and as
        /// a geo file otherwise, and returns that feature class.
        /// </summary>
        public IFeatureClass FeatureClassBuffer(IFeatureClass FeatureClass, double Distance,
            double AngularTolerance, string FilePath)
        {
            // The FilePath is passed through unchanged. An empty string here also falls back to
            // the temp.geo file instead of creating a file at a chosen path.
            return GetBufferFeatureClass(FeatureClass, Distance, AngularTolerance, FilePath);
        }

        /// <summary>
        /// Builds an output polygon class with the input's fields, buffers every input feature by
        /// Distance, merges the buffers and writes one polygon feature. An empty FilePath means a
        /// temporary geo file.
        /// </summary>
        private IFeatureClass GetBufferFeatureClass(IFeatureClass FeatureClass, double Distance,
                double AngularTolerance, string FilePath)
        {
            ValmeRix.IEnvironmentManager pIEnvironmentManager = new ValmeRix.EnvironmentManager();
            // The distance tolerance is fixed at 0 and cannot be set by callers.
            double DistanceTolerance = 0;
            // The angular tolerance and a distance tolerance of zero are set in the environment
            // manager before any buffer is computed.
            pIEnvironmentManager.set_Variant("BufferAngularTolerance", AngularTolerance);
            pIEnvironmentManager.set_Variant("BufferDistanceTolerance", DistanceTolerance);
            // The input's field list is read once and released at the end of the method.
            IFields pInFields = FeatureClass.Fields;

            IFields pOutFields = new Fields();
            // This Fields object is replaced by pOutFields in the loop whenever the input has at
            // least one field.
            IFieldsEdit pFieldsEdit = (IFieldsEdit)new Fields();

            // Copies fields in input order, so output field positions match input positions.
            for (int i = 0; i < pInFields.FieldCount; i++)
            {
                IField pInField = pInFields.get_Field(i);
                IField pOutField = new Field();

                // Only name, type and length are copied from each input field; other field
                // settings are not carried over.
                pOutField.Name = pInField.Name;
                pOutField.Type = pInField.Type;
                pOutField.Length = pInField.Length;

                // pFieldsEdit is pointed at pOutFields on each pass; the separate Fields created
                // above is only used when the input has no fields.
                pFieldsEdit = (IFieldsEdit)pOutFields;
                pFieldsEdit.AddField(pOutField);
            }
            IFeatureClass bufferFeatureClass = null;
            // Only an empty string selects the temp file. A null FilePath passes this test and
            // reaches Substring, which throws.
            if (FilePath != "")
            {
                // The file type is chosen from the last three characters of the path; only an
                // exact lowercase "shp" makes a shape file, and any other ending makes a geo file.
                // A path shorter than three characters throws here.
                string FileStr = FilePath.Substring(FilePath.Length - 3);
                // Example: "roads.shp" yields "shp" and a shape file, while "roads.geo" yields
                // "geo" and a geo file.
                if (FileStr.CompareTo("shp") == 0)
                {
                    IShapeFileFeatureClass2 pShapeFeatureClass = new ShapeFileFeatureClass();

                    // The shape file is created with a polygon shape type, matching the single
                    // polygon written below.
                    pShapeFeatureClass.CreateFile(FilePath, SGOShapeType.SG_POLYGON, (IFields)pFieldsEdit);
                    bufferFeatureClass = (IFeatureClass)pShapeFeatureClass;
                }
                else
                {
                    IGeoFileFeatureClass pGeoFeatureClass = new GeoFileFeatureClass();
                    pGeoFeatureClass.CreateFile(FilePath, SGOGeometryType.SGO_POLYGON, (IFields)pFieldsEdit);
                    bufferFeatureClass = (IFeatureClass)pGeoFeatureClass;
                }
            }
            else
            {
                IGeoFileFeatureClass pGeoFeatureClass = new GeoFileFeatureClass();
                string TempPath = System.IO.Path.GetTempPath();
                // With no path given, the buffer is written to a fixed temp.geo in the temp
                // folder, so each call reuses that same file name.
                pGeoFeatureClass.CreateFile(TempPath + "\\temp.geo", SGOGeometryType.SGO_POLYGON, (IFields)pFieldsEdit);
                bufferFeatureClass = (IFeatureClass)pGeoFeatureClass;
            }

            // Every input feature is buffered and merged into one geometry; with no features
            // pOutGeometry stays null and the cast below fails.
            IFeatureCursor pInFeatureCursor = FeatureClass.Search(null);
            IFeature pInFeature = pInFeatureCursor.NextFeature();

            IGeometry pOutGeometry = null;
            // Flag_First marks whether pOutGeometry already holds a geometry, so the first buffer
            // is taken as is and each later buffer is unioned into the running result.
            bool Flag_First = false;
            // The edit interface is taken before the loop and used after it to add the one output
            // feature.
            IFeatureClassEdit pFeatureClassEdit = (IFeatureClassEdit)bufferFeatureClass;
            while (pInFeature != null)
            {
                // Each input geometry is cast to ISpatialOperator to buffer it, so every input
                // geometry must support that interface.
                ISpatialOperator pInSpatialOperator = (ISpatialOperator)pInFeature.Geometry;

                IGeometry pTempGeo = pInSpatialOperator.Buffer(Distance);
                if (Flag_First == true)
                {
                    ISpatialOperator pTempSpatialOperator = (ISpatialOperator)pTempGeo;
                    // The union grows one buffer at a time. Example: for features A, B and C, the
                    // result is buf(C) ∪ (buf(B) ∪ buf(A)).
                    pOutGeometry = pTempSpatialOperator.Union(pOutGeometry);
                    // Releases the reference taken for this pass's buffer once it has been folded
                    // into the union.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(pTempSpatialOperator)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pTempSpatialOperator);
                }
                else
                {
                    pOutGeometry = pTempGeo;
                    Flag_First = true;
                }

                pInFeature = pInFeatureCursor.NextFeature();
            }
            if (System.Runtime.InteropServices.Marshal.IsComObject(pInFeatureCursor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pInFeatureCursor);

            // Flag_First is reused for the part selection below, so it is reset to false first.
            Flag_First = false;
            // A multipart union is reduced to one part: the first part is taken, and a later part
            // replaces it only when its exterior ring has more points than the current choice's
            // ring.
            if (pOutGeometry is SGMultiPolygon)
            {
                IGeometryCollection pGeometryCollection = (IGeometryCollection)pOutGeometry;

                // Example: parts whose exterior rings have 5, 12 and 8 points are checked in turn;
                // the first part is taken, 12 > 5 replaces it, and 8 does not beat 12, so the
                // 12-point part is kept. On a tie, the earlier part stays.
                for (int i = 0; i < pGeometryCollection.NumGeometries; i++)
                {
                    if (Flag_First == true)
                    {
                        SGPolygon respolygon = (SGPolygon)pGeometryCollection.geometry(i);
                        SGLineString resringstring = (SGLineString)respolygon.ExteriorRing();
                        // Ring sizes are compared by point count only, not by area or length.
                        long resnum = resringstring.NumPoints;

                        // Compares against the part chosen so far, since pOutGeometry was replaced
                        // by a single part on the first pass of this loop.
                        SGPolygon pWholePolygon = (SGPolygon)pOutGeometry;
                        SGLineString pWholeRingstring = (SGLineString)pWholePolygon.ExteriorRing();
                        long Wholenum = pWholeRingstring.NumPoints;

                        if (resnum > Wholenum)
                            pOutGeometry = pGeometryCollection.geometry(i);

                        if (System.Runtime.InteropServices.Marshal.IsComObject(pWholeRingstring)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pWholeRingstring);
                    }
                    else
                    {
                        pOutGeometry = pGeometryCollection.geometry(i);
                        Flag_First = true;
                    }
                }

            }

            // Casts the result to a single polygon; when the union is multipart, only the part
            // picked above is written, so any smaller disjoint parts are dropped from the output.
            SGPolygon pTemPolygon = (SGPolygon)pOutGeometry;
            // Only the exterior ring is read from the chosen polygon.
            SGLineString pRingstring = (SGLineString)pTemPolygon.ExteriorRing();
            // Rebuilds only the exterior ring as well-known text, so interior rings (holes) of the
            // buffer are not carried into the saved feature. Example: ring points (0,0), (1,0),
            // (1,1), (0,0) give "POLYGON((0 0,1 0,1 1,0 0))".
            string str = "POLYGON((";
            // Writes every ring point in order, so the point count in the text equals NumPoints.
            for (int i = 0; i < pRingstring.NumPoints; i++)
            {
                // Numbers are joined with the invariant culture's formatting, which the WKT parser
                // reads whatever the current culture.
                str += pRingstring.Point(i).x.ToString(CultureInfo.InvariantCulture) + " " + pRingstring.Point(i).y.ToString(CultureInfo.InvariantCulture) + ",";
            }
            // Drops the trailing comma left after the last point.
            str = str.Substring(0, str.Length - 1);
            str += "))";

            if (System.Runtime.InteropServices.Marshal.IsComObject(pRingstring)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pRingstring);

            // The factory is used only to turn the built text back into a geometry for the new
            // feature.
            GeometryFactory pFactory = new GeometryFactoryClass();

            // A new feature is created in the output class; it is only written out by the Update
            // call after its geometry is set.
            IFeatureEdit pFeatureEdit = pFeatureClassEdit.CreateFeature();

            // A null second argument is passed alongside the WKT text.
            pFeatureEdit.Geometry = pFactory.CreateFromWKT(str, null);
            // Update comes after the geometry assignment, so the stored feature carries the
            // rebuilt polygon.
            pFeatureEdit.Update();
            // Releases the working COM references created in this method once the feature is
            // saved.
            if (System.Runtime.InteropServices.Marshal.IsComObject(pFactory)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pFactory);
            if (System.Runtime.InteropServices.Marshal.IsComObject(pFeatureClassEdit)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pFeatureClassEdit);
            if (System.Runtime.InteropServices.Marshal.IsComObject(pTemPolygon)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pTemPolygon);
            if (System.Runtime.InteropServices.Marshal.IsComObject(pFeatureEdit)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pFeatureEdit);
            if (System.Runtime.InteropServices.Marshal.IsComObject(pOutFields)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pOutFields);
            if (System.Runtime.InteropServices.Marshal.IsComObject(pInFields)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pInFields);
            // The output class is returned for the public methods: two of them read its first
            // feature, and FeatureClassBuffer hands it to the caller.
            return bufferFeatureClass;
        }

    }
}
