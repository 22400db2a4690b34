<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_TeacherTopic" %>
院校：<asp:DropDownList ID="UniversityCodeList" runat="server" OnSelectedIndexChanged="UniversityCodeList_SelectedIndexChanged" AutoPostBack="true" />
写作批次：<asp:DropDownList ID="dropWriteBatchid" runat="server" OnSelectedIndexChanged="dropWriteBatchid_SelectedIndexChanged" AutoPostBack="true" />
论题：<asp:DropDownList ID="dropThemeId" runat="server" />
学生：<asp:DropDownList ID="dropStudentCode" runat="server" />
回复状态：<asp:DropDownList ID="dropReplyState" runat="server">
    <asp:ListItem Value="*">全部</asp:ListItem>
    <asp:ListItem Value="0">等待回复</asp:ListItem>
    <asp:ListItem Value="1">已回复</asp:ListItem>
    <asp:ListItem Value="2">暂不回复</asp:ListItem>
</asp:DropDownList>
<asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridView1_RowDataBound">
    <Columns>
        <asp:TemplateField HeaderText="选择">
            <ItemTemplate>
                <asp:CheckBox ID="chkSelect" runat="server" />
                <asp:Label ID="topicid" runat="server" Text='<%# Eval("topicid") %>' Visible="false" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="序号" DataField="rownum" />
        <asp:BoundField HeaderText="姓名" DataField="realname" />
        <asp:BoundField HeaderText="学生" DataField="studenttopic" />
        <asp:BoundField HeaderText="学生时间" DataField="studenttime" />
        <asp:BoundField HeaderText="教师" DataField="teachertopic" />
        <asp:BoundField HeaderText="教师时间" DataField="teachertime" />
        <asp:BoundField HeaderText="状态" DataField="teacherreplystate" />
        <asp:TemplateField HeaderText="操作" />
    </Columns>
</asp:GridView>
<asp:Button ID="btnNoReply" runat="server" Text="暂不回复" OnClick="btnNoReply_Click" />
