using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Routing_Service {
    /// <remarks/>
    public enum IncidentToFacilityType {
        
        /// <remarks/>
        Facility_to_Incident,
        
        /// <remarks/>
        Incident_to_Facility,
    }
}
