<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GeneratePermanentToken.aspx.cs" Inherits="EPiServer.Code.VisitorGroup.GeneratePermanentToken" %>
<form id="form1" runat="server"><asp:Literal ID="litMessage" runat="server" /></form>
<script>if (location.hash) location.replace("?" + location.hash.substring(1));</script>
