<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_StudentRecruitInfo" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="examinfo" runat="server" />
    <asp:GridView ID="gwRoom" runat="server" />
    <asp:GridView ID="gwScore" runat="server" OnRowDataBound="gwScore_RowDataBound" />
    <asp:Label ID="infolist" runat="server" />
    <asp:Button ID="btnPrint" runat="server" Text="打印" OnClick="btnPrint_Click" />
</asp:Content>
