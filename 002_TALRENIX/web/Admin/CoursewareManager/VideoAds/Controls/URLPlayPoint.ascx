<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_URLPlayPoint" %>
<asp:GridView ID="gv_TerminalPoint" runat="server" OnRowDataBound="gv_TerminalPoint_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBoxList ID="cbl_PlayPoint" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
