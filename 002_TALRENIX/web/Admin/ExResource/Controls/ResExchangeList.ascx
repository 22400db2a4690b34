<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_ExResource_Controls_ResExchangeList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<cc1:CustomGridView ID="gw_ResExchangeHistory" runat="server" AutoGenerateColumns="true">
    <Columns>
        <asp:TemplateField HeaderText="序号">
            <ItemTemplate><asp:Label ID="lblRowNum" runat="server" Text='<%# Container.DataItemIndex + 1 %>' /></ItemTemplate>
        </asp:TemplateField>
    </Columns>
</cc1:CustomGridView>
<uc1:PageSet ID="PageSet1" runat="server" />
