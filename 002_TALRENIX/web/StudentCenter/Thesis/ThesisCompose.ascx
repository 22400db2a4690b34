<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ThesisCompose" %>
<asp:Label ID="lblPrompt" runat="server" ForeColor="Red" />
<table>
    <tr><th>姓名：</th><td><asp:Label ID="lblRealName" runat="server" /></td><th>论题方向：</th><td><asp:Label ID="lblTitle" runat="server" /></td></tr>
    <tr><th>指导教师：</th><td colspan="3"><asp:Label ID="lblTrueName" runat="server" /> <asp:Label ID="lblTutorial" runat="server" Text="论题资料" /></td></tr>
    <tr id="showCustomThesisTheme" runat="server"><th>自拟题目：</th><td><asp:Label ID="lblCustomThesisTheme" runat="server" /></td><th>审核状态：</th><td><asp:Label ID="lblAuditState" runat="server" /></td></tr>
    <tr id="showWriteTache" runat="server"><th>当前环节：</th><td><asp:Label ID="lblTacheName" runat="server" /></td><th>提交截止时间：</th><td><asp:Label ID="lblStuSubmitETime" runat="server" /></td></tr>
</table>
<asp:Label ID="lblAlert" runat="server" />
<table id="tShow" runat="server"><tr><td><asp:Label ID="lblShow" runat="server" ForeColor="Red" /></td></tr></table>
<table id="tabAudit" runat="server" visible="false">
    <tr><th>审核成绩：</th><td><asp:Label ID="lblAuditMark" runat="server" /></td><th>审核意见：</th><td><asp:Label ID="lblAuditMemo" runat="server" /></td></tr>
</table>
<table id="trShowCustomTheme" runat="server">
    <tr><th>申请日期：</th><td><asp:Label ID="lblEditApllyDate" runat="server" /></td><th>审核日期：</th><td><asp:Label ID="lblAuditDate" runat="server" /></td></tr>
    <tr><th>审核意见：</th><td colspan="3"><asp:Label ID="lblRemark" runat="server" /></td></tr>
    <tr><th>自拟题目：</th><td colspan="3"><asp:TextBox ID="txtModify" runat="server" />
        <asp:Button ID="btnSave" runat="server" Text="保存自拟题目" OnClick="btnSave_Click" />
        <asp:Button ID="btnModify" runat="server" Text="修改自拟题目" OnClick="btnModify_Click" />
        <asp:Button ID="btnStart" runat="server" Text="开始写作" OnClick="btnStart_Click" /></td></tr>
</table>
写作环节：
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridView1_RowDataBound">
    <Columns>
        <asp:TemplateField HeaderText="顺序">
            <ItemTemplate>
                <asp:Label ID="tacheindex" runat="server" Text='<%# Eval("tacheindex") %>' />
                <asp:Label ID="writetacheid" runat="server" Text='<%# Eval("writetacheid") %>' Visible="false" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="tachename" HeaderText="环节" HtmlEncode="false" />
        <asp:BoundField DataField="stusubmitbtime" HeaderText="开始提交时间" />
        <asp:BoundField DataField="stusubmitetime" HeaderText="提交截止时间" />
        <asp:TemplateField HeaderText="剩余天数" />
        <asp:BoundField DataField="ismust" HeaderText="是否必须" />
        <asp:BoundField DataField="readwritenum" HeaderText="可评阅次数" />
        <asp:BoundField DataField="alreadyreadwritenum" HeaderText="已评阅次数" />
        <asp:BoundField DataField="Mark" HeaderText="成绩" />
        <asp:BoundField DataField="studentsubmitsavepath" HeaderText="提交稿件" HtmlEncode="false" />
        <asp:HyperLinkField Text="评语" HeaderText="评语" DataNavigateUrlFields="writebatchid,writetacheid,tachename" DataNavigateUrlFormatString="ThesisComment.aspx?writebatchid={0}&amp;writetacheid={1}&amp;tachename={2}" Target="_blank" />
        <asp:TemplateField HeaderText="查看稿件" />
    </Columns>
</asp:GridView>
与指导教师对话：<asp:Label ID="lblTopic" runat="server" Text="提问" />
<asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridView2_RowDataBound" OnRowCommand="GridView2_RowCommand">
    <Columns>
        <asp:TemplateField HeaderText="序号">
            <ItemTemplate>
                <%# Container.DataItemIndex + 1 %>
                <asp:Label ID="topicid" runat="server" Text='<%# Eval("topicid") %>' Visible="false" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="teachertime" HeaderText="教师时间" />
        <asp:BoundField DataField="teachertopic" HeaderText="教师" HtmlEncode="false" />
        <asp:BoundField DataField="studenttopic" HeaderText="学生" HtmlEncode="false" />
        <asp:BoundField DataField="studenttime" HeaderText="学生时间" />
        <asp:TemplateField HeaderText="操作">
            <ItemTemplate>
                <asp:LinkButton ID="lbutDelete" runat="server" Text="删除" CommandName="删除" CommandArgument='<%# Container.DataItemIndex %>' />
                <asp:LinkButton ID="lbutReply" runat="server" Text="回复" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
