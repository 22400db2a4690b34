<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_StudentSelectCourseInfo" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="GridViewCourseInStudy" runat="server" ShowFooter="true" OnRowDataBound="GridViewCourseInStudy_RowDataBound" />
    <asp:GridView ID="GridViewCourseFree" runat="server" ShowFooter="true" OnRowDataBound="GridViewCourseFree_RowDataBound" />
    <asp:GridView ID="GridViewCoursePassed" runat="server" ShowFooter="true" OnRowDataBound="GridViewCoursePassed_RowDataBound" />
    <asp:GridView ID="GridViewCourseFailed" runat="server" ShowFooter="true" OnRowDataBound="GridViewCourseFailed_RowDataBound" />
    <asp:GridView ID="GridViewCourseOther" runat="server" ShowFooter="true" OnRowDataBound="GridViewCourseOther_RowDataBound" />
</asp:Content>
