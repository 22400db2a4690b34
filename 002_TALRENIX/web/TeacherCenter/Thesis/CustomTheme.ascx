<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_CustomTheme" %>
院校：<asp:DropDownList ID="UniversityCodeList" runat="server" OnSelectedIndexChanged="UniversityCodeList_SelectedIndexChanged" AutoPostBack="true" />
写作批次：<asp:DropDownList ID="dropWriteBatchid" runat="server" OnSelectedIndexChanged="dropWriteBatchid_SelectedIndexChanged" AutoPostBack="true" />
等待审核的自拟题目：<asp:Label ID="lblWaitAuditNum" runat="server" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:BoundField HeaderText="姓名" DataField="realname" />
        <asp:BoundField HeaderText="学号" DataField="studentcode" />
        <asp:BoundField HeaderText="论题" DataField="title" />
        <asp:BoundField HeaderText="自拟题目" DataField="customthesistheme" />
        <asp:TemplateField HeaderText="审核">
            <ItemTemplate><asp:HyperLink ID="hlAudit" runat="server" Text="审核" NavigateUrl='<%# GetAuditUrl(Container.DataItem) %>' /></ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
