using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Routing_Service {
    /// <remarks/>
    public enum SegmentType {
        
        /// <remarks/>
        Normal,
        /// <remarks/>
        Navigate,
        /// <remarks/>
        NoneSegment,
    }
}
