using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Routing_Service {
    /// <remarks/>
    public enum ShapeType {
        
        /// <remarks/>
        Polyline,
        
        /// <remarks/>
        Polygon,
        
        /// <remarks/>
        NoneShape,
    }
}
