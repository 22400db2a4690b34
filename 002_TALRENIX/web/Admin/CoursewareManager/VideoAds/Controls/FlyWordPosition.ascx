<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_FlyWordPosition" %>
<asp:GridView ID="gv_TerminalPoint" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBox ID="cbFlyWord" runat="server" />
                <asp:RadioButtonList ID="rbl_FlyWordLocation" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
