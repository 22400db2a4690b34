<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_UCHwScoreRank" %>
<asp:ObjectDataSource ID="ObjectDataSourceScoreRank" runat="server" />
<asp:GridView ID="GridViewScoreRank" runat="server" OnRowDataBound="GridViewScoreRank_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:Label ID="LabelStudentCountSum" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="LabelRankPercent" runat="server" />
<asp:Label ID="LabelStudentCountSum" runat="server" />
