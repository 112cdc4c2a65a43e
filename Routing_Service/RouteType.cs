using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Routing_Service {
    /// <remarks/>
    public enum RouteType {
        
        /// <remarks/>
        Go_There,
        
        /// <remarks/>
        Go_There_and_Back,
    }
}
