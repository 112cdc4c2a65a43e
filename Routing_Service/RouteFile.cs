/*
 * Queries a routing server through the socket held in RouteFinder's static state, for road
 * segments and two file paths. Each query connects, sends an ASCII command line followed by an
 * "[EOF]" line, reads one reply of at most 128 bytes, decodes it as UTF-16 and disconnects.
 * Failures come back as a default RoadSegment or an empty string, and the index and path queries
 * also write a warning to the Windows event log. The constructors register a license, and one of
 * them also sets the server address and port that every caller shares.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Web;
using System.Diagnostics;
using System.Globalization;

namespace Routing_Service
{
    public class RouteFile
    {
        /// <summary>
        /// Only registers the license; the address and port stay as RouteFinder already holds them.
        /// </summary>
        public RouteFile()
        {
            AppendLicense();
        }

        public RouteFile(string RemoteIP, int Port)
        {
            AppendLicense();

            // These are static fields, so the values apply to every later call, and each new
            // instance overwrites the previous one's values.
            RouteFinder.remoteIP = RemoteIP;
            RouteFinder.connPort = Port;
        }

        /// <summary>
        /// Unlike the index overload, this has no catch, so socket and conversion exceptions reach
        /// the caller; the connection is closed either way.
        /// </summary>
        public static RoadSegment GetRoadSegment(double x, double y)
        {
            // A failed connect yields the same default segment as a reply that does not have five
            // fields.
            if (!RouteFinder.NConnect()) return new RoadSegment();

            // The coordinates are formatted with the invariant culture. Each request ends with a
            // separate "[EOF]" line after the command line.
            byte[] buffer = new byte[128];
            try
            {
                RouteFinder.clientSocket.Send(System.Text.Encoding.ASCII.GetBytes("FindSegment," + x.ToString(CultureInfo.InvariantCulture) + ","
                    + y.ToString(CultureInfo.InvariantCulture) + ",\r\n"));
                RouteFinder.clientSocket.Send(System.Text.Encoding.ASCII.GetBytes("[EOF]\r\n"));

                // A single Receive of at most 128 bytes, so the reply must arrive in one piece and
                // fit in 64 UTF-16 characters.
                RouteFinder.clientSocket.Receive(buffer);
            }
            finally
            {
                RouteFinder.NDisconnect();
            }

            // The whole 128-byte buffer is decoded, not only the bytes received, so the last field
            // carries the unused zero bytes as trailing characters.
            string[] fields = System.Text.Encoding.Unicode.GetString(buffer).Split(',');

            RoadSegment segment = new RoadSegment();

            // Exactly five fields are required: "12,Main,1,40.5,3.2" gives Index 12, Name "Main",
            // _Way 1, _Speed 40.5 and _Weight 3.2; any other count leaves the default segment.
            if (fields.Length == 5)
            {
                segment.Index = System.Convert.ToInt32(fields[0]);
                segment.Name = fields[1];
                segment._Way = System.Convert.ToInt32(fields[2]);
                segment._Speed = System.Convert.ToDouble(fields[3], CultureInfo.InvariantCulture);
                segment._Weight = System.Convert.ToDouble(fields[4], CultureInfo.InvariantCulture);
            }
            return segment;

        }

        public static RoadSegment GetRoadSegment(int RoadIndex)
        {
            try
            {
                if (!RouteFinder.NConnect())
                    return new RoadSegment();

                // Uses the same command name as the coordinate overload, with one argument instead
                // of two, and expects a reply in the same five-field form.
                RouteFinder.clientSocket.Send(System.Text.Encoding.ASCII.GetBytes("FindSegment," + RoadIndex.ToString() + ",\r\n"));
                RouteFinder.clientSocket.Send(System.Text.Encoding.ASCII.GetBytes("[EOF]\r\n"));

                byte[] buffer = new byte[128];
                RouteFinder.clientSocket.Receive(buffer);

                // The connection is closed before parsing, so it is already released if a
                // conversion then throws.
                RouteFinder.NDisconnect();

                string[] fields = System.Text.Encoding.Unicode.GetString(buffer).Split(',');

                RoadSegment segment = new RoadSegment();

                if (fields.Length == 5)
                {
                    segment.Index = System.Convert.ToInt32(fields[0]);
                    segment.Name = fields[1];
                    segment._Way = System.Convert.ToInt32(fields[2]);
                    segment._Speed = System.Convert.ToDouble(fields[3], CultureInfo.InvariantCulture);
                    segment._Weight = System.Convert.ToDouble(fields[4], CultureInfo.InvariantCulture);
                }

                return segment;
            }
            catch (Exception ex)
            {
                // Any failure is logged as a warning, then the connection is closed and a default
                // segment is returned.
                EventLog e = new EventLog();
                e.Source = "SuperGIS_NS_Log";
                e.Log = "SuperGIS_NS_Log";
                e.WriteEntry(ex.ToString(), EventLogEntryType.Warning);

                RouteFinder.NDisconnect();

                return new RoadSegment();
            }
        }

        /// <summary>
        /// An empty string is returned both when the connect fails and when an exception occurs, so
        /// callers cannot tell these cases apart from an empty reply.
        /// </summary>
        public static string GetNRTFilePath()
        {
            try
            {
                if (!RouteFinder.NConnect())
                    return "";

                RouteFinder.clientSocket.Send(System.Text.Encoding.ASCII.GetBytes("GetNRTFilePath,\r\n"));
                RouteFinder.clientSocket.Send(System.Text.Encoding.ASCII.GetBytes("[EOF]\r\n"));

                byte[] buffer = new byte[128];
                int received = RouteFinder.clientSocket.Receive(buffer);

                RouteFinder.NDisconnect();

                // Only the bytes received are decoded, so the path holds at most 64 characters.
                return System.Text.Encoding.Unicode.GetString(buffer, 0, received);
            }
            catch (Exception ex)
            {
                EventLog e = new EventLog();
                e.Source = "SuperGIS_NS_Log";
                e.Log = "SuperGIS_NS_Log";
                e.WriteEntry(ex.ToString(), EventLogEntryType.Warning);

                RouteFinder.NDisconnect();

                return "";
            }
        }

        /// <summary>
        /// Performs the same exchange as GetNRTFilePath, differing only in the command sent.
        /// </summary>
        public static string GetWGTFilePath()
        {
            try
            {
                if (!RouteFinder.NConnect()) return "";

                RouteFinder.clientSocket.Send(System.Text.Encoding.ASCII.GetBytes("GetWGTFilePath,\r\n"));
                RouteFinder.clientSocket.Send(System.Text.Encoding.ASCII.GetBytes("[EOF]\r\n"));

                byte[] buffer = new byte[128];
                int received = RouteFinder.clientSocket.Receive(buffer);

                RouteFinder.NDisconnect();

                // As with the network file path, only the bytes received are decoded.
                return System.Text.Encoding.Unicode.GetString(buffer, 0, received);
            }
            catch (Exception ex)
            {
                EventLog e = new EventLog();
                e.Source = "SuperGIS_NS_Log";
                e.Log = "SuperGIS_NS_Log";
                e.WriteEntry(ex.ToString(), EventLogEntryType.Warning);

                RouteFinder.NDisconnect();

                return "";
            }
        }

        /// <summary>
        /// Creates a license inspector, initialises it, and appends one license entry through its
        /// edit interface; only the constructors call it, not the static queries.
        /// </summary>
        private static void AppendLicense()
        {
            ValmeRix.BasicLicenseInspect license = new ValmeRix.BasicLicenseInspectClass();
            ((ValmeRix.IBasicLicenseInspect)license).InitLicense(0, null);
            ValmeRix.IBasicLicenseInspectEdit eLicense = (ValmeRix.IBasicLicenseInspectEdit)license;
            eLicense.AppendLicense(-1852345500, "FenvaTro SuperNetObjects v2.0", new DateTime(), 1, "YOUR_LICENSE_KEY");
        }

    }
}
