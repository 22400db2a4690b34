<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Control_QuestionList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<asp:GridView ID="gw_Question" runat="server" AutoGenerateColumns="false" DataKeyNames="QuestionID" OnRowCommand="gw_Question_RowCommand" OnRowDeleting="gw_Question_RowDeleting">
    <Columns>
        <asp:BoundField DataField="QuestionName" HeaderText="试题名称" />
        <asp:BoundField DataField="QuestionScore" HeaderText="分值" />
        <asp:TemplateField HeaderText="操作">
            <ItemTemplate>
                <asp:LinkButton ID="lbtnEdit" runat="server" Text="修改" CommandName="edit" CommandArgument='<%# Eval("QuestionID") %>' />
                <asp:LinkButton ID="lbtnDelete" runat="server" Text="删除" CommandName="delete" CommandArgument='<%# Eval("QuestionID") %>' OnClientClick="return confirm('确定删除吗？');" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
<asp:Button ID="btnAddQuestion" runat="server" Text="添加试题" OnClick="btnAddQuestion_Click" />
