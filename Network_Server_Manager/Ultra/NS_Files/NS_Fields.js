var gNSGeType = "SP";
var gNSPanel = null;
var m_NSPanelWidth = 260;
var m_NSPanelHeight = 400;

// Loads a script file of the routing module into the page.
function AppendScriptFile(strFile)
{
    var pScript = document.createElement("script");
    pScript.type = "text/javascript";
    pScript.src = strFile;
    document.getElementsByTagName("head")[0].appendChild(pScript);
}
AppendScriptFile("NS_Files/NS_Lang_eng.js");

// Creates the routing panel of the deployed type (shortest path or service area) on the map.
function CreateNSPanel(pElem, pMapBase, pPages, pPolyline, pPolygon)
{
    if (gNSPanel != null)
    {
        return gNSPanel;
    }
    if (gNSGeType == "SP")
    {
        gNSPanel = new NSShortestPath(pElem, pMapBase, m_NSPanelWidth, m_NSPanelHeight, '', pPages, pPolyline);
    }
    else
        gNSPanel = new NSServiceArea(pElem, pMapBase, m_NSPanelWidth, m_NSPanelHeight, '', pPages, pPolygon);
    return gNSPanel;
}
