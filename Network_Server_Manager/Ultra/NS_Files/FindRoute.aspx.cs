using System;
using System.Text;
using Routing_Service;

// Solves a route on the Network Server through the flags given as "x,y;x,y;..." in the query
// string, and writes the server's answer: temp folder, distance, time and route count.
public partial class FindRoute : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        new RoutePropertyHandler(Request.ServerVariables["LOCAL_ADDR"], 48888);
        if (!RouteFinder.NConnect())
        {
            Response.Write("");
            return;
        }
        foreach (string flag in Request.QueryString["flags"].Split(';'))
        {
            RouteFinder.clientSocket.Send(Encoding.ASCII.GetBytes("Flag," + flag + ",-1,-1,-1,-1,0,0,0,0,0,\r\n"));
        }
        RouteFinder.clientSocket.Send(Encoding.ASCII.GetBytes("RouteGenerator,\r\n[EOF]\r\n"));
        byte[] answer = new byte[512];
        int size = RouteFinder.clientSocket.Receive(answer);
        RouteFinder.NDisconnect();
        Response.Write(Encoding.Unicode.GetString(answer, 0, size));
    }
}
