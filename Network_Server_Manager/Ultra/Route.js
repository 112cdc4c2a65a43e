// Opens the routing panel of the deployed type in the element with the given id.
function OpenRoute(strElemID)
{
    return CreateNSPanel(document.getElementById(strElemID), null, null, null, null);
}
