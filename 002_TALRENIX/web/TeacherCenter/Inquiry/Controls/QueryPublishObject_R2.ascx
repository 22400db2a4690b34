<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_QueryPublishObject_R2" %>
<div style="<%= ListDisplay %>">问卷：<asp:DropDownList ID="ddlQueryList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlQueryList_SelectedIndexChanged" />
    <asp:RequiredFieldValidator ID="rfvQueryList" runat="server" ControlToValidate="ddlQueryList" ValidationGroup="Publish" ErrorMessage="请选择问卷" Display="Dynamic" /></div>
<div style="<%= LabelDisplay %>">问卷：<asp:Label ID="lblQueryName" runat="server" /></div>
<p>院校：<asp:DropDownList ID="UniversityCode" runat="server" /> 课程名称：<asp:TextBox ID="CourseName" runat="server" />
<asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" /></p>
<asp:GridView ID="gw_Course" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkOption" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField HeaderText="课程" DataField="CourseName" />
    </Columns>
</asp:GridView>
<asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" />
<asp:GridView ID="gw_SendObject" runat="server" AutoGenerateColumns="false" OnRowDataBound="gw_SendObject_RowDataBound" OnRowCommand="gw_SendObject_RowCommand">
    <Columns>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chk_select" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField HeaderText="发布课程" DataField="CourseName" />
        <asp:TemplateField HeaderText="结果" Visible="false">
            <ItemTemplate>
                <asp:HyperLink ID="lkView" runat="server" Text="统计结果" Target="_blank" />
                <asp:HyperLink ID="lkView1" runat="server" Text="导出" Target="_blank" />
                <asp:HyperLink ID="lkView2" runat="server" Text="查询答卷" Target="_blank" />
                <asp:LinkButton ID="lbRefresh" runat="server" Text="刷新统计" CommandName="refresh" CommandArgument='<%# Eval("CourseID") %>' />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Button ID="btnDelete" runat="server" Text="删除" OnClick="btnDelete_Click" />
<asp:Button ID="btnPublish" runat="server" Text="发布" ValidationGroup="Publish" OnClick="btnPublish_Click" />
<asp:Button ID="btnBack" runat="server" Text="返回" CausesValidation="false" OnClick="btnBack_Click" />
