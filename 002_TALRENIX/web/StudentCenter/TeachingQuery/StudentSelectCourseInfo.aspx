<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_StudentSelectCourseInfo" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="GridViewCourseInStudy" runat="server" OnRowDataBound="GridViewCourseInStudy_RowDataBound" />
    <asp:GridView ID="GridViewCourseFree" runat="server" OnRowDataBound="GridViewCourseFree_RowDataBound" />
    <asp:GridView ID="GridViewCoursePassed" runat="server" OnRowDataBound="GridViewCoursePassed_RowDataBound" />
    <asp:GridView ID="GridViewCourseFailed" runat="server" OnRowDataBound="GridViewCourseFailed_RowDataBound" />
    <asp:GridView ID="GridViewCourseOther" runat="server" OnRowDataBound="GridViewCourseOther_RowDataBound" />
</asp:Content>
