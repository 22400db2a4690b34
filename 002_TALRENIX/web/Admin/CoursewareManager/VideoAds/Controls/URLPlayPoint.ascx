<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_URLPlayPoint" %>
<asp:GridView ID="gv_TerminalPoint" runat="server" AutoGenerateColumns="false" DataKeyNames="TerminalTypeCode" OnRowDataBound="gv_TerminalPoint_RowDataBound">
    <Columns>
        <asp:BoundField DataField="TerminalTypeCode" HeaderText="终端类型" />
        <asp:TemplateField HeaderText="播放点">
            <ItemTemplate><asp:CheckBoxList ID="cbl_PlayPoint" runat="server" RepeatDirection="Horizontal" /></ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
