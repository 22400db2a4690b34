<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Config_Usercontrol_UserControl" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<cc1:CustomMuliView ID="Views" runat="server">
    <asp:View ID="View_Manager" runat="server">
        <p>类型：<asp:DropDownList ID="ddlTypeSelecter" runat="server" /> 名称：<asp:TextBox ID="txtquery" runat="server" /> <asp:Button ID="btn_Search" runat="server" Text="查询" OnClick="btn_Search_Click" /> <asp:HyperLink ID="hylkAdd" runat="server" Text="添加" /></p>
        <cc1:CustomGridView ID="GridViewList" runat="server" AutoGenerateColumns="false" CustomAllowPaging="false" OnRowDataBound="GridViewList_RowDataBound">
            <Columns>
                <asp:BoundField DataField="ID" HeaderText="编号" />
                <asp:BoundField DataField="Name" HeaderText="名称" />
                <asp:BoundField DataField="Path" HeaderText="路径" />
                <asp:TemplateField HeaderText="类型"><ItemTemplate><asp:Label ID="lblType" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="状态"><ItemTemplate><asp:Label ID="lblStatus" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:HyperLink ID="hlView" runat="server" Text="查看" NavigateUrl='<%# "view.aspx?op=view&id=" + Eval("ID") %>' Target="_blank" />
                        <asp:HyperLink ID="hlEdit" runat="server" Text="修改" NavigateUrl='<%# "view.aspx?op=edit&id=" + Eval("ID") %>' />
                        <asp:HyperLink ID="hlDelete" runat="server" Text="删除" NavigateUrl='<%# "view.aspx?op=delete&id=" + Eval("ID") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </cc1:CustomGridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </asp:View>
    <asp:View ID="View_Edit" runat="server">
        <table>
            <tr><td>名称</td><td><asp:TextBox ID="txtName" runat="server" /></td></tr>
            <tr><td>路径</td><td><asp:TextBox ID="txtPath" runat="server" /></td></tr>
            <tr><td>类型</td><td><asp:DropDownList ID="ddlType" runat="server" /></td></tr>
            <tr><td>状态</td><td><asp:RadioButtonList ID="rblsStatus" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Text="启用" Selected="True" /><asp:ListItem Value="0" Text="停用" /></asp:RadioButtonList></td></tr>
            <tr><td>说明</td><td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
        </table>
    </asp:View>
    <asp:View ID="View_Read" runat="server">
        <table>
            <tr><td>编号</td><td><asp:Label ID="lblID" runat="server" /></td></tr>
            <tr><td>名称</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
            <tr><td>路径</td><td><asp:Label ID="lblPath" runat="server" /></td></tr>
            <tr><td>类型</td><td><asp:Label ID="lblTypeID" runat="server" /></td></tr>
            <tr><td>状态</td><td><asp:Label ID="lblStatus" runat="server" /></td></tr>
            <tr><td>说明</td><td><asp:Label ID="lblDescription" runat="server" /></td></tr>
        </table>
    </asp:View>
    <asp:View ID="View_List" runat="server">
    </asp:View>
</cc1:CustomMuliView>
