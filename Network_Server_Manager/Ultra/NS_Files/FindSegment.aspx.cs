using System;
using Routing_Service;

// Writes the road segment nearest the point given as x and y in the query string.
public partial class FindSegment : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        new RoutePropertyHandler(Request.ServerVariables["LOCAL_ADDR"], 48888);
        RoadSegment segment = RouteFile.GetRoadSegment(Convert.ToDouble(Request.QueryString["x"]), Convert.ToDouble(Request.QueryString["y"]));
        Response.Write(segment.Index + "," + segment.Name + "," + segment.Way + "," + segment.Speed + "," + segment.Weight);
    }
}
