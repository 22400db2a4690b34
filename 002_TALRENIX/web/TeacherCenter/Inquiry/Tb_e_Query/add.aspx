<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Tb_e_Query_add" %>
<%@ Register Src="~/Inquiry/Controls/Tb_e_QueryManager.ascx" TagName="Tb_e_QueryManager" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>新增问卷</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:Tb_e_QueryManager ID="Tb_e_QueryManager1" runat="server" />
    </form>
</body>
</html>
