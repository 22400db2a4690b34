<%@ Control Language="C#" %>
<%@ Register Src="~/TeacherCenter/Controls/CourseIndex05.ascx" TagName="CourseIndex05" TagPrefix="uc1" %>
<uc1:CourseIndex05 ID="CourseIndex051" runat="server" />
