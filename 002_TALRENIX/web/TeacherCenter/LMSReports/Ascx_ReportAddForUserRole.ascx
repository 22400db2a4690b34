<%@ Control Language="C#" AutoEventWireup="true" Inherits="LMSReports_Ascx_ReportAddForUserRole" %>
<div>
    角色：<asp:DropDownList ID="DropDownList1" runat="server" DataSourceID="ObjectDataSourceRoles" DataTextField="UserRoleName" DataValueField="UserRoleCode"
        OnPreRender="DropDownList1_PreRender" OnDataBound="DropDownList1_DataBound" />
    <asp:ObjectDataSource ID="ObjectDataSourceRoles" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.LMSReports.ReportResourceListLogic" SelectMethod="GetUserRoleList" />
</div>
<table>
    <tr>
        <td style="vertical-align:top">
            已授权的报表
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <div><asp:CheckBox ID="CheckBox1" runat="server" ToolTip='<%# Eval("SourceId") %>' Text='<%# Eval("SourceName") %>' /></div>
                </ItemTemplate>
            </asp:Repeater>
        </td>
        <td>
            <asp:Button ID="Button2" runat="server" OnClick="Button2_Click" Text="&lt;&lt; 授权" /><br />
            <asp:Button ID="Button1" runat="server" OnClick="Button1_Click" Text="取消授权 &gt;&gt;" />
        </td>
        <td style="vertical-align:top">
            其他报表
            <asp:Repeater ID="Repeater2" runat="server">
                <ItemTemplate>
                    <div><asp:CheckBox ID="CheckBox2" runat="server" ToolTip='<%# Eval("SourceId") %>' Text='<%# Eval("SourceName") %>' /></div>
                </ItemTemplate>
            </asp:Repeater>
        </td>
    </tr>
</table>
