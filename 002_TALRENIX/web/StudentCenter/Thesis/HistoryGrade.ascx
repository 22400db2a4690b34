<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_HistoryGrade" %>
<asp:Label ID="lblPrompt" runat="server" ForeColor="Red" /><br />
论文批次：<asp:DropDownList ID="ddlWritebatch" runat="server" OnSelectedIndexChanged="ddlWritebatch_SelectedIndexChanged" AutoPostBack="true" /><br />
论题方向：<asp:Label ID="lblTitle" runat="server" /><br />
审核成绩：<asp:Label ID="lblAuditMark" runat="server" /><br />
审核意见：<asp:Label ID="lblAuditMarkMemo" runat="server" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridView1_RowDataBound">
    <Columns>
        <asp:TemplateField HeaderText="顺序">
            <ItemTemplate>
                <asp:Label ID="tacheindex" runat="server" Text='<%# Eval("tacheindex") %>' />
                <asp:Label ID="writetacheid" runat="server" Text='<%# Eval("writetacheid") %>' Visible="false" />
                <asp:Label ID="studentsubmitsavepath" runat="server" Text='<%# Eval("studentsubmitsavepath") %>' Visible="false" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="tachename" HeaderText="环节" HtmlEncode="false" />
        <asp:BoundField DataField="stusubmitbtime" HeaderText="开始提交时间" />
        <asp:BoundField DataField="stusubmitetime" HeaderText="提交截止时间" />
        <asp:BoundField DataField="tachemark" HeaderText="分数" />
        <asp:BoundField DataField="Mark" HeaderText="成绩" />
        <asp:BoundField DataField="submitnum" HeaderText="提交次数" />
        <asp:HyperLinkField Text="评语" HeaderText="评语" DataNavigateUrlFields="writebatchid,writetacheid,tachename" DataNavigateUrlFormatString="ThesisComment.aspx?writebatchid={0}&amp;writetacheid={1}&amp;tachename={2}" Target="_blank" />
        <asp:TemplateField HeaderText="查看稿件" />
    </Columns>
</asp:GridView>
