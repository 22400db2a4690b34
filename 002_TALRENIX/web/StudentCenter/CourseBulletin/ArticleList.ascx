<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseBulletin_ArticleList" %>
<asp:GridView ID="gw_Article" runat="server" AutoGenerateColumns="false" ShowHeader="false" EmptyDataText="暂无课程文章">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate><a href='<%# ResolveUrl("~/StudentCenter/CourseBulletin/Bulletin.aspx") + "?SendObjectID=" + Eval("SendObjectID") + "&CourseID=" + Server.UrlEncode(Request.QueryString["CourseID"]) %>' target="_blank"><%# Server.HtmlEncode(Convert.ToString(Eval("MainHead"))) %></a></ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<a href='<%= ResolveUrl("~/StudentCenter/CourseBulletin/ArticleForAllList.aspx") + "?CourseID=" + Server.UrlEncode(Request.QueryString["CourseID"]) %>' target="_blank">更多...</a>
