using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Routing_Service {
    /// <remarks/>
    public enum TSPType {
        
        /// <remarks/>
        AppointOrder,
        
        /// <remarks/>
        Reorder,
        
        /// <remarks/>
        ReorderAndKeepLast,
    }
}
