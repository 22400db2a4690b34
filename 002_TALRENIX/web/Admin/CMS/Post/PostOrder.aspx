<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_Post_PostOrder" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>文章排序</title>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            栏目 <asp:DropDownList ID="ddlCatalogs" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCatalogs_SelectedIndexChanged" />
            状态 <asp:DropDownList ID="Status" runat="server" />
            时间 <asp:TextBox ID="BeginTime" runat="server" /> 至 <asp:TextBox ID="EndTime" runat="server" />
            <asp:Button ID="btn_Search" runat="server" Text="查询" OnClick="btn_Search_Click" />
        </div>
        <asp:GridView ID="GridViewList" runat="server" AutoGenerateColumns="false" DataKeyNames="PostID,PostOrder"
            OnRowDataBound="GridViewList_RowDataBound" OnRowEditing="GridViewList_RowEditing" OnRowCancelingEdit="GridViewList_RowCancelingEdit" OnRowUpdating="GridViewList_RowUpdating">
            <Columns>
                <asp:TemplateField HeaderText="标题">
                    <ItemTemplate><asp:HyperLink ID="hlkTitle" runat="server" Target="_blank" Text='<%# Eval("PostTitle") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="BeginTime" HeaderText="开始时间" ReadOnly="true" />
                <asp:BoundField DataField="EndTime" HeaderText="结束时间" ReadOnly="true" />
                <asp:BoundField DataField="CreateTime" HeaderText="创建时间" ReadOnly="true" />
                <asp:TemplateField HeaderText="排序">
                    <ItemTemplate><%# Eval("PostOrder") %></ItemTemplate>
                    <EditItemTemplate>
                        <asp:TextBox ID="txtPostOrder" runat="server" Text='<%# Eval("PostOrder") %>' />
                    </EditItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="true" EditText="排序" UpdateText="保存" CancelText="取消" />
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
