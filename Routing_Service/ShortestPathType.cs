using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Routing_Service
{
    /// <remarks/>
    public enum ShortestPathType
    {
        /// <remarks/>
        One_To_One,

        /// <remarks/>
        One_To_Many,

        /// <remarks/>
        Many_To_One,

        /// <remarks/>
        Many_To_Many,
    }
}
