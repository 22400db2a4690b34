<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Evaluation_Controls_PlateList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<cc1:CustomGridView ID="gw_Plate" runat="server" AutoGenerateColumns="false" DataKeyNames="PlateID" OnRowCommand="gw_Plate_RowCommand" OnRowDeleting="gw_Plate_RowDeleting">
    <Columns>
        <asp:TemplateField HeaderText="序号">
            <ItemTemplate><asp:Label ID="lblRowNum" runat="server" Text='<%# Container.DataItemIndex + 1 %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="PlateName" HeaderText="量表名称" />
        <asp:TemplateField HeaderText="操作">
            <ItemTemplate>
                <asp:HyperLink ID="hlDistribute" runat="server" Text="发布" NavigateUrl='<%# "~/Admin/Evaluation/Distribute/DistributePlate.aspx?PlateID=" + Eval("PlateID") %>' />
                <asp:LinkButton ID="btnEdit" runat="server" Text="修改" CommandName="edit" CommandArgument='<%# Eval("PlateID") %>' />
                <asp:LinkButton ID="btnDelete" runat="server" Text="删除" CommandName="delete" CommandArgument='<%# Eval("PlateID") %>' OnClientClick="return confirm('确定删除吗？');" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</cc1:CustomGridView>
<uc1:PageSet ID="PageSet1" runat="server" />
