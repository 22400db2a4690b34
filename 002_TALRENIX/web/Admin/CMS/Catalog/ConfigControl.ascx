<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_Catalog_ConfigControl" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<%@ Register Src="~/Admin/ResourceManage/Controls/DropDownControl.ascx" TagName="DropDownControl" TagPrefix="uc1" %>
<cc1:CustomMuliView ID="Views" runat="server">
    <asp:View ID="View_Manager" runat="server">
    </asp:View>
    <asp:View ID="View_Edit" runat="server">
        资源目录 <uc1:DropDownControl ID="DropDownControl1" runat="server" />
    </asp:View>
    <asp:View ID="View_Read" runat="server">
        <%# Views.DomainModel %>
    </asp:View>
    <asp:View ID="View_List" runat="server">
    </asp:View>
</cc1:CustomMuliView>
