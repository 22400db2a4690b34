<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_StaDataExport_Controls_SubmitTaskList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<div>
    <asp:LinkButton ID="lbtnAll" runat="server" Text="全部" OnClick="ActiveMultiViewByViewIndex" />
    <asp:LinkButton ID="lbtnUnexecuted" runat="server" Text="未开始" OnClick="ActiveMultiViewByViewIndex" />
    <asp:LinkButton ID="lbtnExecuting" runat="server" Text="正在执行" OnClick="ActiveMultiViewByViewIndex" />
    <asp:LinkButton ID="lbtnFailed" runat="server" Text="失败" OnClick="ActiveMultiViewByViewIndex" />
    <asp:LinkButton ID="lbtnFinished" runat="server" Text="已完成" OnClick="ActiveMultiViewByViewIndex" />
</div>
<asp:GridView ID="gw_JobTask" runat="server" AutoGenerateColumns="false" OnRowDataBound="gw_JobTask_RowDataBound" OnRowCommand="gw_JobTask_RowCommand">
    <Columns>
        <asp:TemplateField HeaderText="序号"><ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="TaskName" HeaderText="任务" />
        <asp:BoundField DataField="Condition" HeaderText="条件" />
        <asp:BoundField DataField="Appman" HeaderText="申请人" />
        <asp:TemplateField HeaderText="状态"><ItemTemplate><%# ConvertState(Eval("Status")) %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField>
            <ItemTemplate><asp:LinkButton ID="lbtnDel" runat="server" Text="删除" CommandName="del" CommandArgument='<%# Eval("ID") %>' OnClientClick="return confirm('确认要删除？');" /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="ID" HeaderText="编号" />
        <asp:HyperLinkField Text="下载" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="~/Admin/StaDataExport/Download.aspx?id={0}" />
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
