<%@ Page Language="C#" %>
<%@ Register Src="~/TeacherCenter/Controls/TeacherInfo.ascx" TagName="C" TagPrefix="t" %>
<html><head runat="server"><title></title></head><body><form id="form1" runat="server"><t:C ID="C1" runat="server" /></form></body></html>
