<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_GraduateManage_StudentDegreeConditionAndApply" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="LblDegreeCourseMinMark" runat="server" />
        <asp:Label ID="LblDegreeCourseAvgMark" runat="server" />
        <asp:Label ID="LblDegreeEnglishMark" runat="server" />
        <asp:Label ID="LblThesisMark" runat="server" />
        <asp:Label ID="LblDissertationMark" runat="server" />
        <asp:Label ID="LblMarkupExamCredit" runat="server" />
        <asp:Label ID="LblOther" runat="server" />
        <asp:DropDownList ID="DdlDegreeBatch" runat="server" />
        <asp:GridView ID="DltApply" runat="server" />
        <asp:Label ID="TrBatch" runat="server" />
        <asp:Label ID="LblApplyMessage" runat="server" />
        <asp:Button ID="BtnApply" runat="server" OnClick="BtnApply_Click" />
        <asp:Button ID="BtnCancelApply" runat="server" OnClick="BtnCancelApply_Click" />
        <asp:Label ID="PalDegreeApply" runat="server" />
        <asp:Label ID="PalDegreeCondition" runat="server" />
        <asp:Button ID="BtnDegreeCondition" runat="server" OnClick="BtnDegreeCondition_Click" />
        <asp:Button ID="BtnDegreeApply" runat="server" OnClick="BtnDegreeApply_Click" />
    </form>
</body>
</html>
