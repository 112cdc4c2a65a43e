<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddActiveLayer.aspx.cs" Inherits="AddActiveLayer" %>
