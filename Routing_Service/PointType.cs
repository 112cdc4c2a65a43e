using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Routing_Service {
    /// <remarks/>
    public enum PointType {
        
        /// <remarks/>
        Produce,
        
        /// <remarks/>
        NonePoint,
    }
}
