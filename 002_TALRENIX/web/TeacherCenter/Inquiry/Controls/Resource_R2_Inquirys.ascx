<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_Resource_R2_Inquirys" %>
<%@ Register TagPrefix="lms" Namespace="TALRENIX.LMS.Controls.Public" Assembly="TALRENIX.LMS.Controls" %>
<lms:CustomGridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridView1_RowDataBound">
    <Columns>
        <asp:BoundField HeaderText="问卷" DataField="QueryName" />
        <asp:BoundField HeaderText="开始时间" DataField="BeginTime" />
        <asp:TemplateField>
            <ItemTemplate>
                <asp:HyperLink ID="lkEdit" runat="server" Text="管理" />
                <asp:HyperLink ID="lkView" runat="server" Text="统计结果" Target="_blank" />
                <asp:HyperLink ID="lkView1" runat="server" Text="导出" Target="_blank" />
                <asp:HyperLink ID="lkView2" runat="server" Text="查询答卷" Target="_blank" />
                <asp:LinkButton ID="lkbtnRefresh" runat="server" Text="刷新统计" CommandName="refresh" CommandArgument='<%# Eval("QueryID") + "|" + Request.QueryString["CourseID"] %>' />
                <asp:LinkButton ID="lbDelete" runat="server" Text="取消发布" CommandName="remove" CommandArgument='<%# Eval("QueryID") %>' />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</lms:CustomGridView>
