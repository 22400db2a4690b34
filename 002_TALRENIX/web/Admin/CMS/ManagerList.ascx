<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_ManagerList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<div>
    栏目 <asp:DropDownList ID="ddlCatalogs" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCatalogs_SelectedIndexChanged" />
    状态 <asp:DropDownList ID="Status" runat="server" />
    时间 <asp:TextBox ID="BeginTime" runat="server" /> 至 <asp:TextBox ID="EndTime" runat="server" />
    <asp:Button ID="btn_Search" runat="server" Text="查询" OnClick="btn_Search_Click" />
</div>
<asp:GridView ID="GridViewList" runat="server" AutoGenerateColumns="false" DataKeyNames="PostID" OnRowDataBound="GridViewList_RowDataBound">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate><input type="checkbox" id="Checkbox1" runat="server" /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="标题">
            <ItemTemplate><asp:HyperLink ID="hlkTitle" runat="server" Target="_blank" Text='<%# Eval("PostTitle") %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="CreateTime" HeaderText="创建时间" />
        <asp:TemplateField HeaderText="操作">
            <ItemTemplate>
                <asp:HyperLink ID="btn_Save" runat="server" Visible="false" Text="修改" />
                <asp:HyperLink ID="btn_Submit" runat="server" Visible="false" Text="提交" />
                <asp:HyperLink ID="btn_Delete" runat="server" Visible="false" Text="删除" />
                <asp:HyperLink ID="btn_Audit" runat="server" Visible="false" Text="审核" />
                <asp:HyperLink ID="btn_Publish" runat="server" Visible="false" Text="发布" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
<div>
    <asp:HyperLink ID="btnAdd" runat="server" Text="新增" />
    <asp:Button ID="btnSubmit" runat="server" Text="提交审核" CommandName="Submit" OnCommand="Button2_Command" />
    <asp:Button ID="btnDelete" runat="server" Text="删除" CommandName="Delete" OnCommand="Button2_Command" />
    <asp:Button ID="btnAudit" runat="server" Text="审核通过" CommandName="Audit" OnCommand="Button2_Command" />
    <asp:Button ID="btnCancelAudit" runat="server" Text="审核不通过" CommandName="CancelAudit" OnCommand="Button2_Command" />
    <asp:Button ID="btnPublish" runat="server" Text="发布" CommandName="Publish" OnCommand="Button2_Command" />
    <asp:Button ID="btnCancelPublish" runat="server" Text="撤销发布" CommandName="CancelPublish" OnCommand="Button2_Command" />
</div>
