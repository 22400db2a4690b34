<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_LearningData_LearningDataAllList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学习资料</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" ShowHeader="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><a href='LearningData.aspx?SendObjectID=<%# Eval("SendObjectID") %>&amp;CourseID=<%# Server.UrlEncode(Request.QueryString["CourseID"]) %>' target="_blank"><%# Server.HtmlEncode(Convert.ToString(Eval("MainHead"))) %></a></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
