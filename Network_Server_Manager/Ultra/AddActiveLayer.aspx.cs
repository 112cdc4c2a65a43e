using System;

// Answers the script that adds the route layer: the layer name given in the query string.
public partial class AddActiveLayer : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Write(Request.QueryString["layer"]);
    }
}
