/*
 * Bundles four files' raw bytes into one struct; copies share the same arrays.
 */
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Routing_Service
{
    /// <remarks/>
    public struct AppendFile
    {
        public byte[] SHPFile;
        public byte[] SHXFile;
        public byte[] GEOFile;
        public byte[] DBFFile;
    }
}
