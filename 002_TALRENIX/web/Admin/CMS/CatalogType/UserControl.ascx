<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_CatalogType_UserControl" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<cc1:CustomMuliView ID="Views" runat="server">
    <asp:View ID="View_Manager" runat="server">
        <asp:HyperLink ID="hylkAdd" runat="server" Text="添加栏目类型" />
        类型名称 <asp:TextBox ID="txtquery" runat="server" />
        <asp:Button ID="btn_Search" runat="server" Text="查询" OnClick="btn_Search_Click" />
        <cc1:CustomGridView ID="GridViewList" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewList_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="序号">
                    <ItemTemplate><asp:Label ID="LabNo" runat="server" Text='<%# Container.DataItemIndex + 1 %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="TypeName" HeaderText="类型名称" />
                <asp:BoundField DataField="Description" HeaderText="描述" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate>
                        <asp:HyperLink ID="hlView" runat="server" Text="查看" NavigateUrl='<%# "view.aspx?op=view&id=" + Eval("TypeID") %>' />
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
            <tr><td>类型名称</td><td><asp:TextBox ID="txtTypeName" runat="server" /></td></tr>
            <tr><td>描述</td><td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" /></td></tr>
        </table>
    </asp:View>
    <asp:View ID="View_Read" runat="server">
        <table>
            <tr><td>类型编号</td><td><asp:Label ID="lblTypeID" runat="server" /></td></tr>
            <tr><td>类型名称</td><td><asp:Label ID="lblTypeName" runat="server" /></td></tr>
            <tr><td>描述</td><td><asp:Label ID="lblDescription" runat="server" /></td></tr>
        </table>
    </asp:View>
    <asp:View ID="View_List" runat="server">
    </asp:View>
</cc1:CustomMuliView>
