<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_FlyWordPosition" %>
<asp:GridView ID="gv_TerminalPoint" runat="server" AutoGenerateColumns="false" DataKeyNames="TerminalTypeCode">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate><asp:CheckBox ID="cbFlyWord" runat="server" /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="TerminalTypeCode" HeaderText="终端类型" />
        <asp:TemplateField HeaderText="飞字位置">
            <ItemTemplate>
                <asp:RadioButtonList ID="rbl_FlyWordLocation" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="0" Text="上" Selected="True" />
                    <asp:ListItem Value="1" Text="中" />
                    <asp:ListItem Value="2" Text="下" />
                </asp:RadioButtonList>
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
