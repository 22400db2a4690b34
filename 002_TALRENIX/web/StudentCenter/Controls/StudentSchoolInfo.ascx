<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentSchoolInfo" %>
<table>
    <tr><td>照片</td><td><asp:Image ID="imgElePhoto" runat="server" AlternateText="照片" /><asp:Label ID="lblElePhoto" runat="server" /></td></tr>
    <tr><td>姓名</td><td><asp:Label ID="lblRealName" runat="server" /></td></tr>
    <tr><td>性别</td><td><asp:Label ID="lblSex" runat="server" /></td></tr>
    <tr><td>出生日期</td><td><asp:Label ID="lblBirthDate" runat="server" /></td></tr>
    <tr><td>民族</td><td><asp:Label ID="lblNational" runat="server" /></td></tr>
    <tr><td>证件号码</td><td><asp:Label ID="lblCertificateNo" runat="server" /></td></tr>
    <tr><td>政治面貌</td><td><asp:Label ID="lblPolitics" runat="server" /><asp:DropDownList ID="ddlPolitics" runat="server" Visible="false" /></td></tr>
    <tr><td>入学批次</td><td><asp:Label ID="lblRecruitBatchCode" runat="server" /></td></tr>
    <tr><td>入学类型</td><td><asp:Label ID="lblEntranceType" runat="server" /></td></tr>
    <tr><td>层次</td><td><asp:Label ID="lblLevelName" runat="server" /></td></tr>
    <tr><td>专业</td><td><asp:Label ID="lblCurrentSpecialityName" runat="server" /></td></tr>
    <tr><td>学籍批次</td><td><asp:Label ID="lblStuStatusBatchCode" runat="server" /></td></tr>
    <tr><td>学生类型</td><td><asp:Label ID="lblStudentType" runat="server" /></td></tr>
    <tr><td>学号</td><td><asp:Label ID="lblUniversityStuNo" runat="server" /></td></tr>
    <tr><td>办公电话</td><td><asp:Label ID="lblOfficePhone" runat="server" /><asp:TextBox ID="txtOfficePhone" runat="server" Visible="false" /></td></tr>
    <tr><td>工作单位</td><td><asp:Label ID="lblCompany" runat="server" /><asp:TextBox ID="txtCompany" runat="server" Visible="false" /></td></tr>
    <tr><td>邮编</td><td><asp:Label ID="lblPostCode" runat="server" /><asp:TextBox ID="txtPostCode" runat="server" Visible="false" /></td></tr>
    <tr><td>通信地址</td><td><asp:Label ID="lblPostAddress" runat="server" /><asp:TextBox ID="txtPostAddress" runat="server" Visible="false" /></td></tr>
</table>
