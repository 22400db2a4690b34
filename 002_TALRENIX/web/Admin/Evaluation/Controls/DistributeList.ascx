<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Evaluation_Controls_DistributeList" %>
<asp:GridView ID="gw_Distribute" runat="server" AutoGenerateColumns="false" DataKeyNames="DistributeID" OnRowCommand="gw_Distribute_RowCommand" OnRowDeleting="gw_Distribute_RowDeleting">
    <Columns>
        <asp:TemplateField HeaderText="范围">
            <ItemTemplate><%# GetLevelName(Convert.ToInt32(Eval("Level"))) %></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="对象">
            <ItemTemplate><%# GetExtentName(Convert.ToInt32(Eval("Level")), Convert.ToString(Eval("Extent"))) %></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="BeginTime" HeaderText="开始时间" DataFormatString="{0:yyyy-MM-dd}" />
        <asp:BoundField DataField="EndTime" HeaderText="结束时间" DataFormatString="{0:yyyy-MM-dd}" />
        <asp:TemplateField HeaderText="操作">
            <ItemTemplate><asp:LinkButton ID="lbtnDelete" runat="server" Text="删除" CommandName="delete" CommandArgument='<%# Eval("DistributeID") %>' OnClientClick="return confirm('确定删除吗？');" /></ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
