<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ThemeSelection" %>
<asp:Label ID="lblPrompt" runat="server" ForeColor="Red" />
<table>
    <tr><th>姓名：</th><td><asp:Label ID="lblRealname" runat="server" /></td><th>学号：</th><td><asp:Label ID="lblStudentcode" runat="server" /></td></tr>
    <tr><th>年级：</th><td><asp:Label ID="lblBatchcode" runat="server" /></td><th>层次：</th><td><asp:Label ID="lblLname" runat="server" /></td></tr>
    <tr><th>专业：</th><td><asp:Label ID="lblSname" runat="server" /></td><th>学习中心：</th><td><asp:Label ID="lblLcenterName" runat="server" /></td></tr>
    <tr><th>论文批次：</th><td><asp:Label ID="lblWritebatchName" runat="server" /><asp:Label ID="lblWriteBatchID" runat="server" Visible="false" /></td><th>选题志愿数：</th><td><asp:Label ID="lblStuSelectedMax" runat="server" /></td></tr>
    <tr><th>选题截止时间：</th><td colspan="3"><asp:Label ID="lblEndDate" runat="server" /></td></tr>
</table>
已选论题：
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowCommand="GridView1_RowCommand" OnRowDataBound="GridView1_RowDataBound">
    <Columns>
        <asp:BoundField DataField="SEQUENCEID" HeaderText="志愿" />
        <asp:BoundField DataField="title" HeaderText="论题方向" />
        <asp:TemplateField HeaderText="操作">
            <ItemTemplate>
                <asp:Label ID="themeid1" runat="server" Text='<%# Eval("themeid") %>' Visible="false" />
                <asp:LinkButton ID="lbutUp" runat="server" Text="上移" CommandName="UP" CommandArgument='<%# Container.DataItemIndex %>' Enabled="false" />
                <asp:LinkButton ID="lbutDown" runat="server" Text="下移" CommandName="Down" CommandArgument='<%# Container.DataItemIndex %>' Enabled="false" />
                <asp:LinkButton ID="lbutDelete" runat="server" Text="取消选题" CommandName="取消选题" CommandArgument='<%# Container.DataItemIndex %>' />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
可选论题：
<asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowDataBound="GridView2_RowDataBound" OnPageIndexChanging="GridView2_PageIndexChanging">
    <Columns>
        <asp:TemplateField HeaderText="选择">
            <ItemTemplate>
                <asp:CheckBox ID="chkSelect" runat="server" OnCheckedChanged="chkSelect_CheckedChanged" AutoPostBack="true" />
                <asp:Label ID="themeid2" runat="server" Text='<%# Eval("themeid") %>' Visible="false" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="序号"><ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="title" HeaderText="论题方向" />
        <asp:BoundField DataField="lcenterselectedmax" HeaderText="学习中心可选人数" />
        <asp:BoundField DataField="selectedmax" HeaderText="可选人数" />
        <asp:BoundField DataField="yxlcenterselectedmax" HeaderText="学习中心已选人数" />
        <asp:BoundField DataField="yxselectedmax" HeaderText="已选人数" />
        <asp:BoundField DataField="CanNum" HeaderText="还可选人数" />
    </Columns>
    <PagerTemplate>
        <asp:LinkButton ID="LinkButton1" runat="server" Text="首页" CommandName="Page" CommandArgument="First" />
        <asp:LinkButton ID="LinkButton2" runat="server" Text="上一页" CommandName="Page" CommandArgument="Prev" />
        <asp:LinkButton ID="LinkButton3" runat="server" Text="下一页" CommandName="Page" CommandArgument="Next" />
        <asp:LinkButton ID="LinkButton4" runat="server" Text="尾页" CommandName="Page" CommandArgument="Last" />
        <asp:TextBox ID="TextBox1" runat="server" Columns="3" />
        <asp:Button ID="Button1" runat="server" Text="转到" CommandName="Page" CommandArgument="-1" />
    </PagerTemplate>
</asp:GridView>
