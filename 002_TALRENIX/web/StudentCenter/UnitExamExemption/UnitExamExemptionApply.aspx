<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_UnitExamExemption_UnitExamExemptionApply" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="LblBatchCode" runat="server" />
        <asp:Label ID="LblApplyBeginTime" runat="server" />
        <asp:Label ID="LblApplyEndTime" runat="server" />
        <asp:Label ID="LblRealName" runat="server" />
        <asp:Label ID="LblSex" runat="server" />
        <asp:Label ID="LblNation" runat="server" />
        <asp:Label ID="LblBirthdate" runat="server" />
        <asp:Label ID="LblCertificateno" runat="server" />
        <asp:Label ID="LblUniversityno" runat="server" />
        <asp:Label ID="LblUniversityName" runat="server" />
        <asp:Label ID="LblLcenterName" runat="server" />
        <asp:Label ID="LblRecruitBatchCode" runat="server" />
        <asp:Label ID="LblStatusBatchCode" runat="server" />
        <asp:Label ID="LblLevel" runat="server" />
        <asp:Label ID="LblSpeciality" runat="server" />
        <asp:Label ID="LblPhone" runat="server" />
        <asp:Label ID="LblMobile" runat="server" />
        <asp:Label ID="LblStudentName" runat="server" />
        <asp:Label ID="LblUniversityName2" runat="server" />
        <asp:DataGrid ID="dgUnitExamVoidCourse" runat="server" />
        <asp:GridView ID="gdvApplySubject" runat="server" OnRowDataBound="gdvApplySubject_RowDataBound" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:CheckBox ID="chkCheckBox" runat="server" OnCheckedChanged="chkCheckBox_OnCheckedChanged" AutoPostBack="true" />
                        <asp:DropDownList ID="ddlReason" runat="server" OnSelectedIndexChanged="ddlReason_SelectedIndexChanged" AutoPostBack="true" />
                        <asp:DropDownList ID="ddlProvinceList" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:DataList ID="DlFile" runat="server" OnItemDataBound="DlFile_ItemDataBound">
            <ItemTemplate>
                <asp:HyperLink ID="hlFile" runat="server" />
            </ItemTemplate>
        </asp:DataList>
        <asp:TextBox ID="TxtRemark" runat="server" />
        <asp:TextBox ID="txtCertificateNo" runat="server" />
        <asp:Button ID="BtnSave" runat="server" OnClick="BtnSave_Click" />
    </form>
</body>
</html>
