<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseBulletin_ArticleForAllList" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="gw_Article" runat="server" AutoGenerateColumns="false" ShowHeader="false" EmptyDataText="暂无课程文章">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate><a href='Bulletin.aspx?SendObjectID=<%# Eval("SendObjectID") %>&amp;CourseID=<%# Server.UrlEncode(Request.QueryString["CourseID"]) %>' target="_blank"><%# Server.HtmlEncode(Convert.ToString(Eval("MainHead"))) %></a></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
