<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_StudentPublicInfo" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="gvRepeaterCenter" runat="server" />
    <asp:Label ID="xuhao" runat="server" />
    <asp:HyperLink ID="downloadfile" runat="server" />
</asp:Content>
