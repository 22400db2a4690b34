<%@ Page Language="C#" AutoEventWireup="true" Inherits="Scorm_Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件学习</title>
</head>
<body style="background-color:<%= BodyColor() %>">
    <form id="form1" runat="server">
        <asp:Literal ID="Literal1" runat="server" />
        <iframe name="topFrame" src="top.aspx?CourseID=<%= CourseID %>&amp;CourseWareID=<%= CourseWareID %>" width="100%" height="80" frameborder="0"></iframe>
        <table width="100%"><tr valign="top">
            <td><iframe name="scormFrame" src="Scorm.aspx?CourseID=<%= CourseID %>&amp;CourseWareID=<%= CourseWareID %>" width="100%" height="600" frameborder="0"></iframe></td>
            <td width="240"><iframe name="rightFrame" src="right.aspx?CourseID=<%= CourseID %>&amp;CourseWareID=<%= CourseWareID %>" width="100%" height="600" frameborder="0"></iframe></td>
        </tr></table>
    </form>
</body>
</html>
