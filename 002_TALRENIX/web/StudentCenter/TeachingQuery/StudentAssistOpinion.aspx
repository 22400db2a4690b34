<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_StudentAssistOpinion" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="GridViewAssist" runat="server" AutoGenerateColumns="false" EmptyDataText="没有助学活动" OnRowDataBound="GridViewAssist_RowDataBound">
        <Columns>
            <asp:BoundField HeaderText="助学活动" DataField="assistname" />
            <asp:BoundField HeaderText="活动说明" DataField="assistdescript" />
            <asp:TemplateField HeaderText="附件">
                <ItemTemplate><asp:Literal ID="litFile" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField HeaderText="评价等级" DataField="opinionName" />
            <asp:BoundField HeaderText="评价内容" DataField="opinionContent" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate><asp:HyperLink ID="hlOpinion" runat="server" Text="评价" /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
