<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Notice_UniversityNoticeAll" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>公告</title>
</head>
<body>
    <form id="form1" runat="server">
        公告类型：<asp:DropDownList ID="ddlMessageType" runat="server">
            <asp:ListItem Value="1">学校公告</asp:ListItem>
            <asp:ListItem Value="2">学习中心公告</asp:ListItem>
        </asp:DropDownList>
        标题：<asp:TextBox ID="txtTitle" runat="server" />
        发布时间：<asp:TextBox ID="txtBeginDate" runat="server" /> - <asp:TextBox ID="txtEndDate" runat="server" />
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
        <asp:GridView ID="gwNotices" runat="server" AutoGenerateColumns="false" OnRowDataBound="gwNotices_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="标题">
                    <ItemTemplate>
                        <asp:HyperLink ID="hlTitle" runat="server" Text='<%# Server.HtmlEncode(Convert.ToString(Eval("TITLE"))) %>' NavigateUrl='<%# (ddlMessageType.SelectedValue == "1" ? "UniversityNotice.aspx" : "LcenterNotice.aspx") + "?MessageID=" + Eval("MESSAGEID") %>' />
                        <%# IsShowImg(Eval("issuedate").ToString()) == 1 ? "新" : "" %>
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="issuedate" HeaderText="发布时间" />
                <asp:BoundField DataField="IsLook" HeaderText="状态" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
