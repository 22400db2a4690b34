<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Controls_CourseIndex05" %>
<%@ Register Src="~/TeacherCenter/OnLineJob/Controls/ExerciseInfoEdit.ascx" TagName="ExerciseInfoEdit" TagPrefix="uc1" %>
<p>院校：<asp:DropDownList ID="UniversityCode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="UniversityCode_SelectedIndexChanged" />
课程：<asp:DropDownList ID="ddlCourse" runat="server" />
<asp:Button ID="btnOK" runat="server" Text="确定" />
<asp:Button ID="btnLoadCourse" runat="server" Text="加载课程" OnClick="btnLoadCourse_Click" /></p>
<ul id="idul" runat="server">
    <li><asp:LinkButton ID="lbtnCourseWare" runat="server" Text="课程资料" OnClick="ActiveMultiViewByViewIndex" /></li>
    <li><asp:LinkButton ID="lbtnOnlineJob" runat="server" Text="在线作业" OnClick="ActiveMultiViewByViewIndex" /></li>
    <li><asp:LinkButton ID="lbtnOfflineJob" runat="server" Text="离线作业" OnClick="ActiveMultiViewByViewIndex" /></li>
</ul>
<asp:MultiView ID="MultiView1" runat="server">
    <asp:View ID="ViewCourseWare" runat="server"></asp:View>
    <asp:View ID="ViewOnlineJob" runat="server">
        <uc1:ExerciseInfoEdit ID="TeacherExercise1" runat="server" />
    </asp:View>
    <asp:View ID="ViewOfflineJob" runat="server">
        <a href="<%= ResolveUrl("~/TeacherCenter/OfflineHw/HwList.aspx?CourseId=" + ddlCourse.SelectedValue) %>">本课程的离线作业</a>
    </asp:View>
</asp:MultiView>
