<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Inquiry_QueryArea_R1_Area" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>调查范围</title>
</head>
<body>
    <form id="form1" runat="server">
        <cc1:CustomGridView ID="CustomGridView1" runat="server" OnRowDataBound="CustomGridView1_RowDataBound" OnRowCommand="CustomGridView1_RowCommand" AutoGenerateColumns="false" CustomAllowPaging="false">
            <Columns>
                <asp:TemplateField HeaderText="范围类型">
                    <ItemTemplate><asp:Label ID="lblAreaType" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="范围">
                    <ItemTemplate><asp:Label ID="lblAreaCode" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate><asp:LinkButton ID="lkbtnRemove" runat="server" CommandName="remove" CommandArgument='<%# Eval("ID") %>' Text="删除" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </cc1:CustomGridView>
        <p>
            院校：<asp:DropDownList ID="UniversityCode" runat="server" />
            学习中心：<asp:TextBox ID="LCenterKey" runat="server" OnTextChanged="LCenterKey_TextChanged" AutoPostBack="true" />
            <asp:DropDownList ID="ddlStudyCenter" runat="server" />
            <asp:Button ID="btnSave" runat="server" Text="添加" OnClick="btnSave_Click" />
        </p>
    </form>
</body>
</html>
