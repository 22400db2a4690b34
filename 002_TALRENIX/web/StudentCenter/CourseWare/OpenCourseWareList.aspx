<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseWare_OpenCourseWareList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件列表</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblCourseName" runat="server" /></h3>
        <asp:DataList ID="dlCourseware" runat="server">
            <ItemTemplate>
                <a href='<%# ResolveUrl(GetUrl(Eval("CoursewareID").ToString(), Eval("CoursewareName").ToString(), Eval("CoursewareLocation").ToString())) %>' target="_blank"><%# Eval("CoursewareName") %></a>
                &nbsp;
                <%# Eval("CoursewareName2").ToString() == "" ? "" : "<a href='" + ResolveUrl(GetUrl(Eval("CoursewareID2").ToString(), Eval("CoursewareName2").ToString(), Eval("CoursewareLocation2").ToString())) + "' target='_blank'>" + Eval("CoursewareName2") + "</a>" %>
            </ItemTemplate>
        </asp:DataList>
    </form>
</body>
</html>
