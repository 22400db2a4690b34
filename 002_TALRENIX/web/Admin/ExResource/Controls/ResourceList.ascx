<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_ExResource_Controls_ResourceList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<cc1:CustomGridView ID="gw_Resource" runat="server" AutoGenerateColumns="false" DataKeyNames="ResourceID" OnRowCommand="gw_Resource_RowCommand" OnRowDeleting="gw_Resource_RowDeleting">
    <Columns>
        <asp:TemplateField HeaderText="序号">
            <ItemTemplate><asp:Label ID="lblRowNum" runat="server" Text='<%# Container.DataItemIndex + 1 %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="ResourceName" HeaderText="资源名称" />
        <asp:BoundField DataField="ExPointsScore" HeaderText="兑换积分" />
        <asp:TemplateField HeaderText="状态">
            <ItemTemplate><%# Convert.ToInt32(Eval("ResourceState")) == 1 ? "启用" : "停用" %></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="操作">
            <ItemTemplate>
                <asp:HyperLink ID="hlUpdate" runat="server" Text="修改" NavigateUrl='<%# "~/Admin/ExResource/ResourceEditor.aspx?ResourceID=" + Eval("ResourceID") %>' />
                <a href='<%# ResolveUrl("~/Admin/ExResource/ResExchangeHistory.aspx?ResourceID=" + Eval("ResourceID")) %>'>兑换记录</a>
                <asp:LinkButton ID="btnState" runat="server" Text='<%# Convert.ToInt32(Eval("ResourceState")) == 1 ? "停用" : "启用" %>'
                    CommandName='<%# Convert.ToInt32(Eval("ResourceState")) == 1 ? "stop" : "start" %>' CommandArgument='<%# Eval("ResourceID") %>' />
                <asp:LinkButton ID="btnDelete" runat="server" Text="删除" CommandName="delete" CommandArgument='<%# Eval("ResourceID") %>' OnClientClick="return confirm('确定删除吗？');" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</cc1:CustomGridView>
<uc1:PageSet ID="PageSet1" runat="server" />
