<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_ThesisTacheGrade" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    写作批次：<asp:Label ID="lblWriteBatch" runat="server" />
    环节：<asp:Label ID="lblWriteTache" runat="server" />
    论题：<asp:Label ID="lblThemeName" runat="server" />
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField HeaderText="姓名" DataField="realname" />
            <asp:BoundField HeaderText="学号" DataField="studentcode" />
            <asp:BoundField HeaderText="学习中心" DataField="lcentername" />
            <asp:BoundField HeaderText="自拟题目" DataField="customthesistheme" />
            <asp:TemplateField HeaderText="审核状态">
                <ItemTemplate><asp:HyperLink ID="hlAudit" runat="server" Text='<%# Eval("CustomThemeAuditState") %>' NavigateUrl='<%# GetAuditUrl(Container.DataItem) %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField HeaderText="提交时间" DataField="finallysubmittime" />
            <asp:BoundField HeaderText="批阅状态" DataField="readwritestate" />
            <asp:BoundField HeaderText="已评阅次数" DataField="alreadyreadwritenum" />
            <asp:TemplateField HeaderText="成绩">
                <ItemTemplate><%# GetMark(Eval("tachemark")) %></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="评阅">
                <ItemTemplate><asp:HyperLink ID="hlGrade" runat="server" Text="评阅" NavigateUrl='<%# GetGradeUrl(Eval("studentcode")) %>' /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
