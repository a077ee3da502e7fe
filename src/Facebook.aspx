<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Facebook.aspx.cs" Inherits="EPiServer.Code.VisitorGroup.Facebook" %>
<form id="form1" runat="server"><asp:Literal ID="litMessage" runat="server" /></form>
