<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_AdsList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<uc1:PageSet ID="PageSet1" runat="server" />
<asp:GridView ID="gw_VideoAds" runat="server" OnRowCommand="gw_VideoAds_RowCommand" OnRowDeleting="gw_VideoAds_RowDeleting" OnRowDataBound="gw_VideoAds_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:RadioButton ID="rb_Ads" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
