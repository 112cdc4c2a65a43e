using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Routing_Service {
    /// <remarks/>
    public enum HeuristicType {
        /// <remarks/>
        Nearest_Neighbor,
        /// <remarks/>
        Farthest_Insertion,
        /// <remarks/>
        Sweep,
        /// <remarks/>
        Simulated_Annealing,
        /// <remarks/>
        Genetic_Algorithm,
    }
}
