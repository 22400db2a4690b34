<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Site_FunctionType_UserControl" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<cc1:CustomMuliView ID="Views" runat="server">
    <asp:View ID="View_Manager" runat="server">
        <p>名称：<asp:TextBox ID="txtquery" runat="server" /> <asp:Button ID="btn_Search" runat="server" Text="查询" OnClick="btn_Search_Click" /> <asp:HyperLink ID="hylkAdd" runat="server" Text="添加" /></p>
        <cc1:CustomGridView ID="GridViewList" runat="server" AutoGenerateColumns="false" CustomAllowPaging="false" OnRowDataBound="GridViewList_RowDataBound">
            <Columns>
                <asp:BoundField DataField="TypeID" HeaderText="编号" />
                <asp:BoundField DataField="TypeName" HeaderText="名称" />
                <asp:BoundField DataField="OrderNO" HeaderText="顺序" />
                <asp:TemplateField HeaderText="状态"><ItemTemplate><asp:Label ID="lblStatus" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:HyperLink ID="hlView" runat="server" Text="查看" NavigateUrl='<%# "view.aspx?op=view&id=" + Eval("TypeID") %>' Target="_blank" />
                        <asp:HyperLink ID="hlEdit" runat="server" Text="修改" NavigateUrl='<%# "view.aspx?op=edit&id=" + Eval("TypeID") %>' />
                        <asp:HyperLink ID="hlDelete" runat="server" Text="删除" NavigateUrl='<%# "view.aspx?op=delete&id=" + Eval("TypeID") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </cc1:CustomGridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </asp:View>
    <asp:View ID="View_Edit" runat="server">
        <table>
            <tr><td>名称</td><td><asp:TextBox ID="txtTypeName" runat="server" /></td></tr>
            <tr><td>顺序</td><td><asp:DropDownList ID="ddlOrderNO" runat="server"><asp:ListItem Value="1" Text="1" /><asp:ListItem Value="2" Text="2" /><asp:ListItem Value="3" Text="3" /><asp:ListItem Value="4" Text="4" /><asp:ListItem Value="5" Text="5" /><asp:ListItem Value="6" Text="6" /><asp:ListItem Value="7" Text="7" /><asp:ListItem Value="8" Text="8" /><asp:ListItem Value="9" Text="9" /><asp:ListItem Value="10" Text="10" /></asp:DropDownList></td></tr>
            <tr><td>状态</td><td><asp:RadioButtonList ID="rblsStatus" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Text="启用" Selected="True" /><asp:ListItem Value="0" Text="停用" /></asp:RadioButtonList></td></tr>
        </table>
    </asp:View>
    <asp:View ID="View_Read" runat="server">
        <table>
            <tr><td>编号</td><td><asp:Label ID="lblTypeID" runat="server" /></td></tr>
            <tr><td>名称</td><td><asp:Label ID="lblTypeName" runat="server" /></td></tr>
            <tr><td>顺序</td><td><asp:Label ID="lblOrderNO" runat="server" /></td></tr>
            <tr><td>状态</td><td><asp:Label ID="lblStatus" runat="server" /></td></tr>
        </table>
    </asp:View>
    <asp:View ID="View_List" runat="server">
    </asp:View>
</cc1:CustomMuliView>
