<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_UnitExamExemption_UnitExamExemptionApply" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>统考免考申请</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><th>批次：</th><td><asp:Label ID="LblBatchCode" runat="server" /></td><th>申请时间：</th><td><asp:Label ID="LblApplyBeginTime" runat="server" /> 至 <asp:Label ID="LblApplyEndTime" runat="server" /></td></tr>
            <tr><th>姓名：</th><td><asp:Label ID="LblRealName" runat="server" /></td><th>性别：</th><td><asp:Label ID="LblSex" runat="server" /></td></tr>
            <tr><th>民族：</th><td><asp:Label ID="LblNation" runat="server" /></td><th>出生日期：</th><td><asp:Label ID="LblBirthdate" runat="server" /></td></tr>
            <tr><th>身份证号：</th><td><asp:Label ID="LblCertificateno" runat="server" /></td><th>学号：</th><td><asp:Label ID="LblUniversityno" runat="server" /></td></tr>
            <tr><th>学校：</th><td><asp:Label ID="LblUniversityName" runat="server" /></td><th>学习中心：</th><td><asp:Label ID="LblLcenterName" runat="server" /></td></tr>
            <tr><th>入学批次：</th><td><asp:Label ID="LblRecruitBatchCode" runat="server" /></td><th>学籍批次：</th><td><asp:Label ID="LblStatusBatchCode" runat="server" /></td></tr>
            <tr><th>层次：</th><td><asp:Label ID="LblLevel" runat="server" /></td><th>专业：</th><td><asp:Label ID="LblSpeciality" runat="server" /></td></tr>
            <tr><th>办公电话：</th><td><asp:Label ID="LblPhone" runat="server" /></td><th>手机：</th><td><asp:Label ID="LblMobile" runat="server" /></td></tr>
        </table>
        照片：
        <asp:DataList ID="DlFile" runat="server" OnItemDataBound="DlFile_ItemDataBound">
            <ItemTemplate>
                <asp:HyperLink ID="hlFile" runat="server" Text="查看" Target="_blank" />
            </ItemTemplate>
        </asp:DataList>
        已申请的科目：
        <asp:DataGrid ID="dgUnitExamVoidCourse" runat="server" />
        可申请的科目：
        <asp:GridView ID="gdvApplySubject" runat="server" AutoGenerateColumns="false" DataKeyNames="UNIONEXAMSUBJECTID" OnRowDataBound="gdvApplySubject_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="选择">
                    <ItemTemplate>
                        <asp:CheckBox ID="chkCheckBox" runat="server" OnCheckedChanged="chkCheckBox_OnCheckedChanged" AutoPostBack="true" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="UNIONEXAMSUBJECTNAME" HeaderText="统考科目" />
                <asp:TemplateField HeaderText="免考原因">
                    <ItemTemplate>
                        <asp:DropDownList ID="ddlReason" runat="server" OnSelectedIndexChanged="ddlReason_SelectedIndexChanged" AutoPostBack="true" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="原因代码" />
                <asp:TemplateField HeaderText="证书省份">
                    <ItemTemplate>
                        <asp:DropDownList ID="ddlProvinceList" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="证书编号">
                    <ItemTemplate>
                        <asp:TextBox ID="txtCertificateNo" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        证书编号：<asp:TextBox ID="txtCertificateNo" runat="server" Enabled="false" /><br />
        备注：<asp:TextBox ID="TxtRemark" runat="server" TextMode="MultiLine" /><br />
        申请人：<asp:Label ID="LblStudentName" runat="server" /> <asp:Label ID="LblUniversityName2" runat="server" /><br />
        <asp:Button ID="BtnSave" runat="server" Text="申请" OnClick="BtnSave_Click" />
    </form>
</body>
</html>
