<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_ThesisRead" %>
院校：<asp:DropDownList ID="UniversityCodeList" runat="server" OnSelectedIndexChanged="UniversityCodeList_SelectedIndexChanged" AutoPostBack="true" />
写作批次：<asp:DropDownList ID="dropWriteBatchid" runat="server" OnSelectedIndexChanged="dropWriteBatchid_SelectedIndexChanged" AutoPostBack="true" />
评阅环节：<asp:DropDownList ID="dropWriteTacheid" runat="server" OnSelectedIndexChanged="dropWriteTacheid_SelectedIndexChanged" AutoPostBack="true" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:HyperLinkField HeaderText="论题" DataTextField="title" DataNavigateUrlFields="themeid" />
        <asp:BoundField HeaderText="选题人数" DataField="selectcount" />
        <asp:BoundField HeaderText="提交人数" DataField="reportcount" NullDisplayText="0" />
        <asp:BoundField HeaderText="已批阅" DataField="readedcount" NullDisplayText="0" />
        <asp:BoundField HeaderText="可评阅次数" DataField="readwritenum" />
        <asp:BoundField HeaderText="自拟题目待审核" DataField="CustomThemeAuditCount" />
    </Columns>
</asp:GridView>
各环节待批阅稿件：
<asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:BoundField HeaderText="环节" DataField="tachename" />
        <asp:BoundField HeaderText="待批阅" DataField="waitcount" />
    </Columns>
</asp:GridView>
