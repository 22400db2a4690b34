<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_CourseClassListByColumn" %>
<%@ Register Src="~/StudentCenter/p_learning/Control/CourseClass.ascx" TagName="CourseClass" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>专题课程</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lColumnName" runat="server" /></h3>
        <asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound">
            <ItemTemplate>
                <uc1:CourseClass ID="CourseClass1" runat="server" />
                <asp:Label ID="lbClassCode" runat="server" Text='<%# Eval("ClassCode") %>' Visible="false" />
                <asp:Label ID="lbClassName" runat="server" Text='<%# Eval("ClassName") %>' Visible="false" />
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
