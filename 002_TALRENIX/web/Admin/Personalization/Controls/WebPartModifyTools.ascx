<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Personalization_Controls_WebPartModifyTools" %>
<div>
    <asp:LinkButton ID="lkbtnBrowse" runat="server" Text="浏览" CommandName="Browse" OnCommand="lkbtn_Command" />
    <asp:LinkButton ID="lkbtnDesign" runat="server" Text="设计" CommandName="Design" OnCommand="lkbtn_Command" />
    <asp:LinkButton ID="lkbtnCatalog" runat="server" Text="目录" CommandName="Catalog" OnCommand="lkbtn_Command" />
    <asp:LinkButton ID="lkbtnAdd" runat="server" Text="添加" CommandName="Add" OnCommand="lkbtn_Command" />
</div>
<asp:Panel ID="Pn_Cancel" runat="server" Visible="false">
    <asp:DropDownList ID="ddlChangdList" runat="server" />
    <asp:Button ID="btnCancel" runat="server" Text="撤销" OnClick="btnCancel_Click" />
    <asp:Button ID="btnApply" runat="server" Text="应用" OnClick="btnApply_Click" />
</asp:Panel>
<asp:Panel ID="Pn_ControlList" runat="server" Visible="false">
    <asp:DropDownList ID="ddl_ControlTypes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_ControlTypes_SelectedIndexChanged" />
    <asp:DataList ID="dl_List" runat="server">
        <ItemTemplate><%# Eval("Name") %></ItemTemplate>
    </asp:DataList>
    <asp:DropDownList ID="ddlZones" runat="server" />
    <asp:Button ID="btn_AddControl" runat="server" Text="添加到区域" OnClick="Button2_Click" />
</asp:Panel>
