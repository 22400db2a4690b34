<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Behavior_Mall_Controls_MyResourceList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<asp:GridView ID="gv_ExchangedResource" runat="server" AutoGenerateColumns="false" EmptyDataText="您还没有兑换资源">
    <Columns>
        <asp:BoundField DataField="ResourceName" HeaderText="资源名称" />
        <asp:BoundField DataField="ExPointsScore" HeaderText="兑换积分" />
        <asp:BoundField DataField="ExchangeTime" HeaderText="兑换时间" />
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
