using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Routing_Service {
    /// <remarks/>
    public enum TimePenaltyType {
        
        /// <remarks/>
        Distance_Only,
        
        /// <remarks/>
        Distance_and_Time_Windows,
    }
}
