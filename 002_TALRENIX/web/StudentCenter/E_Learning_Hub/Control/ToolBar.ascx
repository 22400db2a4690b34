<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_E_Learning_Hub_Control_ToolBar" %>
<ul>
    <li><a href="RightFrame.aspx" target="mainFrame">公开课程</a></li>
    <li><a href="../CourseWare/OpenCourseWareSearch.aspx" target="mainFrame">课件搜索</a></li>
</ul>
