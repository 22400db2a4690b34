<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_StudentResultInfo" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="GridViewCourseScore" runat="server" OnRowDataBound="GridViewCourseScore_RowDataBound" />
    <asp:HyperLink ID="hlView" runat="server" Text="查看" />
</asp:Content>
