<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_Controls_ChangeState" %>
<%@ Register TagPrefix="lms" Namespace="TALRENIX.LMS.Controls.Public" Assembly="TALRENIX.LMS.Controls" %>
<p>院校：<asp:DropDownList ID="ddlUniversity" runat="server" />
时间：<asp:TextBox ID="txtBeginDate" runat="server" />
<asp:RequiredFieldValidator ID="requireBeginDate" runat="server" ControlToValidate="txtBeginDate" ValidationGroup="Query" ErrorMessage="请选择开始日期" Display="Dynamic" />
- <asp:TextBox ID="txtEndDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtEndDate" ValidationGroup="Query" ErrorMessage="请选择结束日期" Display="Dynamic" />
<asp:Button ID="btnQuery" runat="server" Text="查询" ValidationGroup="Query" OnClick="btnQuery_Click" /></p>
<asp:GridView ID="GridViewList" runat="server" AutoGenerateColumns="false" DataKeyNames="JobID">
    <Columns>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="ChkOption" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField HeaderText="作业" DataField="JobName" />
        <asp:BoundField HeaderText="开始时间" DataField="BeginTime" />
        <asp:BoundField HeaderText="结束时间" DataField="EndTime" />
    </Columns>
</asp:GridView>
<p><lms:CheckBoxsController ID="CheckBoxsController1" runat="server" Visible="false" />
<asp:Button ID="btnChange" runat="server" Visible="false" OnClick="btnChange_Click" />
开始时间改为：<asp:TextBox ID="txtModDate" runat="server" Visible="false" />
<asp:Button ID="btnModBeginTime" runat="server" Text="修改开始时间" Visible="false" OnClick="btnModBeginTime_Click" />
结束时间改为：<asp:TextBox ID="txtModEndDate" runat="server" Visible="false" />
<asp:Button ID="btnModEndTime" runat="server" Text="修改结束时间" Visible="false" OnClick="btnModEndTime_Click" /></p>
