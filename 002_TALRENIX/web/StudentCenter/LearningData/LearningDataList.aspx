<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_LearningData_LearningDataList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学习资料</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gw_Article" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gw_Article_RowDataBound">
            <Columns>
                <asp:BoundField />
                <asp:BoundField DataField="ArticleTypeName" />
                <asp:TemplateField>
                    <ItemTemplate><a href='LearningData.aspx?SendObjectID=<%# Eval("SendObjectID") %>&amp;CourseID=<%# Server.UrlEncode(Request.QueryString["CourseID"]) %>' target="_blank"><%# Server.HtmlEncode(Convert.ToString(Eval("MainHead"))) %></a></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
