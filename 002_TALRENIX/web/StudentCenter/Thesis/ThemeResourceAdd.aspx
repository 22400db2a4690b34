<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ThemeResourceAdd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>论题资料</title>
</head>
<body>
    <form id="form1" runat="server">
        论题方向：<asp:TextBox ID="txtTitle" runat="server" ReadOnly="true" /><br />
        关键词：<asp:TextBox ID="txtTipicword" runat="server" ReadOnly="true" /><br />
        论文类型：<asp:TextBox ID="txtThesisType" runat="server" ReadOnly="true" /><br />
        说明：<asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" ReadOnly="true" /><br />
        写作要求：<asp:TextBox ID="txtWritedemand" runat="server" TextMode="MultiLine" ReadOnly="true" /><br />
    </form>
</body>
</html>
