<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Message_CourseEvaluationAudit" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课程评价审核</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>
            院校：<asp:DropDownList ID="ddl_University" runat="server" OnSelectedIndexChanged="ddl_University_SelectedIndexChanged" AutoPostBack="true" />
            课程：<asp:DropDownList ID="ddl_Course" runat="server" />
            状态：<asp:DropDownList ID="ddlStatus" runat="server" OnSelectedIndexChanged="ddlStatus_SelectedIndexChanged" AutoPostBack="true">
                <asp:ListItem Value="0" Text="待审核" />
                <asp:ListItem Value="1" Text="已通过" />
                <asp:ListItem Value="-1" Text="未通过" />
            </asp:DropDownList>
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        </p>
        <asp:GridView ID="gvw_Evaluation" runat="server" DataKeyNames="EvaluationID">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><asp:CheckBox ID="chk_select" runat="server" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
        <asp:Button ID="btnValid" runat="server" Text="通过" OnClick="btnValid_Click" />
        <asp:Button ID="btnInvalid" runat="server" Text="不通过" OnClick="btnInvalid_Click" />
    </form>
</body>
</html>
