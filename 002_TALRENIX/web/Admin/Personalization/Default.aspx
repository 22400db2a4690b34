<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Personalization_Default" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="个性化设置" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="gv_Paths" runat="server" AutoGenerateColumns="false" OnRowDataBound="gv_Paths_RowDataBound">
        <Columns>
            <asp:BoundField DataField="PathID" HeaderText="编号" />
            <asp:BoundField DataField="Name" HeaderText="名称" />
            <asp:BoundField DataField="Path" HeaderText="路径" />
            <asp:BoundField DataField="Status" HeaderText="状态" />
            <asp:HyperLinkField Text="设置" DataNavigateUrlFields="Path" Target="_blank" />
        </Columns>
    </asp:GridView>
</asp:Content>
