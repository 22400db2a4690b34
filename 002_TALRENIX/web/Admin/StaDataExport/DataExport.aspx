<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_StaDataExport_DataExport" %>
<%@ Register Src="~/Admin/StaDataExport/Controls/UniversityList.ascx" TagName="UniversityList" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/StaDataExport/Controls/CourseList.ascx" TagName="CourseList" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/StaDataExport/Controls/DatetimeScope.ascx" TagName="DatetimeScope" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/StaDataExport/Controls/SubmitTaskList.ascx" TagName="SubmitTaskList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>数据导出</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h3><asp:Label ID="LabelTitle" runat="server" /></h3>
        <uc1:UniversityList ID="UniversityList1" runat="server" />
        <asp:CustomValidator ID="CustomValidator1" runat="server" Text="请选择院校！" OnServerValidate="CustomValidator1_ServerValidate" />
        <uc1:CourseList ID="CourseList1" runat="server" />
        <asp:CustomValidator ID="CustomValidator2" runat="server" Text="请选择课程！" OnServerValidate="CustomValidator2_ServerValidate" />
        <uc1:DatetimeScope ID="DatetimeScope1" runat="server" />
        <p>条件说明：<asp:TextBox ID="tbCondition" runat="server" /> <asp:CheckBox ID="cbPermitShare" runat="server" Text="允许共享" /></p>
        <asp:Button ID="ButtonSubmitOk" runat="server" Text="提交任务" OnClick="ButtonSubmitOk_Click" />
        <uc1:SubmitTaskList ID="SubmitTaskList1" runat="server" />
    </form>
</body>
</html>
