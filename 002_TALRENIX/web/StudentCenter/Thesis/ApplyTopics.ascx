<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ApplyTopics" %>
<asp:Label ID="lblPrompt" runat="server" ForeColor="Red" />
<table>
    <tr><th>姓名：</th><td><asp:Label ID="lblRealname" runat="server" /></td><th>学号：</th><td><asp:Label ID="lblStudentcode" runat="server" /></td></tr>
    <tr><th>年级：</th><td><asp:Label ID="lblBatchcode" runat="server" /></td><th>层次：</th><td><asp:Label ID="lblLname" runat="server" /></td></tr>
    <tr><th>专业：</th><td><asp:Label ID="lblSname" runat="server" /></td><th>学习中心：</th><td><asp:Label ID="lblLcenter" runat="server" /></td></tr>
    <tr><th>论文批次：</th><td><asp:DropDownList ID="ddlWritebatch" runat="server" OnSelectedIndexChanged="ddlWritebatch_SelectedIndexChanged" AutoPostBack="true" /></td><th>批次名称：</th><td><asp:Label ID="lblWritebatchName" runat="server" /></td></tr>
    <tr id="apply1" runat="server"><th>申请状态：</th><td><asp:Label ID="lblApplystate" runat="server" /></td><th>申请截止时间：</th><td><asp:Label ID="lblStuapplyetime" runat="server" /></td></tr>
    <tr id="selecttheme1" runat="server"><th>选题状态：</th><td><asp:Label ID="lblSelectstate" runat="server" /></td><th>选题志愿数：</th><td><asp:Label ID="lblStuSelectedMax" runat="server" /></td></tr>
    <tr id="selecttheme2" runat="server"><th>选题时间：</th><td colspan="3"><asp:Label ID="lblEndDate" runat="server" /></td></tr>
</table>
<asp:Label ID="txtTitle" runat="server" />
申请条件：
<asp:GridView ID="GridViewRusult" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewRusult_RowDataBound">
    <Columns>
        <asp:TemplateField HeaderText="序号">
            <ItemTemplate><asp:Label ID="id" runat="server" Text='<%# Eval("applyconditionid") %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField>
            <ItemTemplate><asp:Label ID="conditioncode" runat="server" Text='<%# Eval("conditioncode") %>' Visible="false" /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="conditionname" HeaderText="条件" />
        <asp:BoundField DataField="referencevalue" HeaderText="要求" />
        <asp:BoundField DataField="studentvalue" HeaderText="当前" />
        <asp:BoundField DataField="result" HeaderText="是否满足" />
        <asp:TemplateField HeaderText="提示" Visible="false">
            <ItemTemplate><asp:Label ID="Prompt" runat="server" /></ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="lblRemark" runat="server" />
<table id="apply2" runat="server">
    <tr><td>
        <asp:Button ID="btnApplySave" runat="server" Text="申请论文写作" OnClick="btnApplySave_Click" />
        <asp:Button ID="btnCancel" runat="server" Text="取消申请" OnClick="btnCancel_Click" />
    </td></tr>
</table>
已选论题：
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowCommand="GridView1_RowCommand" OnRowDataBound="GridView1_RowDataBound">
    <Columns>
        <asp:BoundField DataField="SEQUENCEID" HeaderText="志愿" />
        <asp:BoundField DataField="title" HeaderText="论题方向" />
        <asp:TemplateField HeaderText="调整">
            <ItemTemplate>
                <asp:Label ID="themeid1" runat="server" Text='<%# Eval("themeid") %>' Visible="false" />
                <asp:LinkButton ID="lbutUp" runat="server" Text="上移" CommandName="UP" CommandArgument='<%# Container.DataItemIndex %>' Enabled="false" />
                <asp:LinkButton ID="lbutDown" runat="server" Text="下移" CommandName="Down" CommandArgument='<%# Container.DataItemIndex %>' Enabled="false" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="自拟题目">
            <ItemTemplate>
                <asp:TextBox ID="txtcustomtitle" runat="server" Text='<%# Eval("customtitle") %>' />
                <asp:TextBox ID="oldCustomtitle" runat="server" Text='<%# Eval("customtitle") %>' Visible="false" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="APPLYSTATE" HeaderText="审核状态" />
        <asp:TemplateField HeaderText="取消">
            <ItemTemplate>
                <asp:LinkButton ID="lbutDelete" runat="server" Text="取消选题" CommandName="取消选题" CommandArgument='<%# Container.DataItemIndex %>' />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="AUDITINGREMARK" HeaderText="审核意见" />
        <asp:TemplateField HeaderText="修改">
            <ItemTemplate>
                <asp:LinkButton ID="lbutModify" runat="server" Text="修改自拟题目" CommandName="修改自拟题目" CommandArgument='<%# Container.DataItemIndex %>' />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<table id="selecttheme3" runat="server">
    <tr><td>可选论题：</td></tr>
</table>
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
        <asp:Label ID="Label1" runat="server" Text='<%# (GridView2.PageIndex + 1) + "/" + GridView2.PageCount %>' />
        <asp:TextBox ID="TextBox1" runat="server" Columns="3" />
        <asp:Button ID="Button1" runat="server" Text="转到" CommandName="Page" CommandArgument="-1" />
    </PagerTemplate>
</asp:GridView>
<table>
    <tr id="showCustomThesisTheme" runat="server"><th>自拟题目：</th><td><asp:TextBox ID="txtCustomThesisTheme" runat="server" /> <asp:Label ID="lbl" runat="server" /></td></tr>
</table>
<asp:Button ID="btnSave" runat="server" Text="保存选题" OnClick="btnSave_Click" />
<table id="studentTozheda" runat="server">
    <tr><td><asp:Label ID="Label3" runat="server" /> <asp:Button ID="btnSubmit" runat="server" Text="登录论文平台" OnClick="btnSubmit_Click" /> <asp:Label ID="Label2" runat="server" /></td></tr>
</table>
