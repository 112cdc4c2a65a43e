using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Routing_Service {
    /// <remarks/>
    public enum RouteGeneratorType {
        
        /// <remarks/>
        ShortestPath,
        
        /// <remarks/>
        SuperiorRoutePlanning,
        
        /// <remarks/>
        VehicleRoutingProblem,
        
        /// <remarks/>
        ClosestFacilities,
        
        /// <remarks/>
        ServiceArea,
        /// <remarks/>
        MinimumSpanningTree,
        /// <remarks/>
        CenterProblem,
        /// <remarks/>
        MedianProblem,
    }
}
