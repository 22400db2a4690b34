<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_Manager" %>
<%@ Register Src="~/Inquiry/Controls/Tb_e_QueryManager.ascx" TagName="Tb_e_QueryManager" TagPrefix="uc1" %>
<%@ Register Src="~/Inquiry/Controls/Tb_e_ColumnManager.ascx" TagName="Tb_e_ColumnManager" TagPrefix="uc1" %>
<%@ Register Src="~/Inquiry/Controls/Tb_e_TitleManager.ascx" TagName="Tb_e_TitleManager" TagPrefix="uc1" %>
<table>
    <tr>
        <td valign="top">
            <asp:TreeView ID="Tree" runat="server" OnSelectedNodeChanged="Tree_SelectedNodeChanged" />
            <asp:Button ID="btnReutrn" runat="server" Text="返回" OnClick="btnReutrn_Click" />
        </td>
        <td valign="top">
            <div id="divQueryManager" runat="server">
                <uc1:Tb_e_QueryManager ID="QueryManager" runat="server" />
                <uc1:Tb_e_ColumnManager ID="ColumnManagerList" runat="server" />
            </div>
            <div id="divColumnManager" runat="server">
                <uc1:Tb_e_ColumnManager ID="ColumnManagerDetail" runat="server" />
                <uc1:Tb_e_TitleManager ID="TitleManagerList" runat="server" />
            </div>
            <div id="divTitleManager" runat="server">
                <uc1:Tb_e_TitleManager ID="TitleManagerDetail" runat="server" />
            </div>
        </td>
    </tr>
</table>
