<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_PassCourseIndex" %>
<%@ Register Src="~/StudentCenter/CourseWare/CourseWareList.ascx" TagName="CourseWareList" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Chat/CourseChatBooking.ascx" TagName="CourseChatBooking" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/LearningData/LearningData.ascx" TagName="LearningData" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/Inquiry/QueryList.ascx" TagName="QueryList" TagPrefix="uc1" %>
<script type="text/javascript">
    function SelectCourseID(list) { location.href = location.href.replace(/([?&])CourseID=[^&]*/i, "$1CourseID=" + list.value); }
</script>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<p>课程：<asp:Literal ID="liCourse" runat="server" /> 专业：<asp:Literal ID="liSpeciality" runat="server" />
   切换课程：<asp:DropDownList ID="ddlCourse" runat="server" /></p>
<uc1:CourseWareList ID="CourseWareList1" runat="server" />
<uc1:CourseChatBooking ID="CourseChatBooking1" runat="server" />
<uc1:LearningData ID="LearningData1" runat="server" />
<uc1:QueryList ID="QueryList1" runat="server" />
