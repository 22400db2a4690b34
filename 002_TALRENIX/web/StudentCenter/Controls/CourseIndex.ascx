<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_CourseIndex" %>
<%@ Register Src="~/StudentCenter/LearningData/LearningData.ascx" TagName="LearningData" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/Inquiry/QueryList.ascx" TagName="QueryList" TagPrefix="uc1" %>
<script type="text/javascript">
    function SelectCourseID(list) { var url = location.href.replace(/([?&])CourseID=[^&]*/i, "$1CourseID=" + list.value); location.href = url.replace(/&ActiveViewIndex=[^&]*/i, ""); }
</script>
<p>课程：<asp:Literal ID="liCourse" runat="server" /> 专业：<asp:Literal ID="liSpeciality" runat="server" />
   切换课程：<asp:DropDownList ID="ddlCourse" runat="server" /></p>
<p>
    <asp:LinkButton ID="lbtnArticle" runat="server" Text="课程文章" OnClick="lbtnArticle_Click" />
    <asp:LinkButton ID="lbtnCourseWare" runat="server" Text="课件" OnClick="lbtnCourseWare_Click" />
    <asp:LinkButton ID="lbtnOnlineJob" runat="server" Text="在线作业" OnClick="lbtnOnlineJob_Click" />
    <asp:LinkButton ID="lbtnOfflineJob" runat="server" Text="离线作业" OnClick="lbtnOfflineJob_Click" />
    <asp:LinkButton ID="lbtnChat" runat="server" Text="课程聊天室" OnClick="lbtnChat_Click" />
</p>
<asp:MultiView ID="MultiView1" runat="server">
    <asp:View ID="View1" runat="server">
    </asp:View>
    <asp:View ID="View2" runat="server">
    </asp:View>
    <asp:View ID="View3" runat="server">
    </asp:View>
    <asp:View ID="View4" runat="server">
    </asp:View>
    <asp:View ID="View5" runat="server">
    </asp:View>
</asp:MultiView>
<uc1:LearningData ID="LearningData1" runat="server" />
<uc1:QueryList ID="QueryList1" runat="server" />
