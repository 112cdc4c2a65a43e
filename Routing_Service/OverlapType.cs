using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Routing_Service {
    /// <remarks/>
    public enum OverlapType {
        
        /// <remarks/>
        Disk,
        
        /// <remarks/>
        Ring,
    }
}
