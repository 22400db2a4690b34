<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_Post_ManagePost" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>快速发布</title>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            栏目 <asp:DropDownList ID="ddlCatalogs" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCatalogs_SelectedIndexChanged" />
            状态 <asp:DropDownList ID="Status" runat="server" />
            时间 <asp:TextBox ID="BeginTime" runat="server" /> 至 <asp:TextBox ID="EndTime" runat="server" />
            <asp:Button ID="btn_Search" runat="server" Text="查询" OnClick="btn_Search_Click" />
        </div>
        <asp:HyperLink ID="btnAdd" runat="server" Text="新增文章" />
        <asp:GridView ID="GridViewList" runat="server" AutoGenerateColumns="false" DataKeyNames="PostID" OnRowDataBound="GridViewList_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="标题">
                    <ItemTemplate><asp:HyperLink ID="hlkTitle" runat="server" Target="_blank" Text='<%# Eval("PostTitle") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="CreateTime" HeaderText="创建时间" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate>
                        <asp:HyperLink ID="btn_Save" runat="server" Text="修改" />
                        <asp:HyperLink ID="btn_Delete" runat="server" Text="删除" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
