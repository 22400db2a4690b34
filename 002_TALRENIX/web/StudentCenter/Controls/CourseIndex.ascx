<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_CourseIndex" %>
<%@ Register Src="~/StudentCenter/LearningData/LearningData.ascx" TagName="LearningData" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/Inquiry/QueryList.ascx" TagName="QueryList" TagPrefix="uc1" %>
<asp:Literal ID="liCourse" runat="server" />
<asp:Literal ID="liSpeciality" runat="server" />
<asp:DropDownList ID="ddlCourse" runat="server" />
<asp:LinkButton ID="lbtnChat" runat="server" OnClick="lbtnChat_Click" />
<asp:LinkButton ID="lbtnOfflineJob" runat="server" OnClick="lbtnOfflineJob_Click" />
<asp:LinkButton ID="lbtnOnlineJob" runat="server" OnClick="lbtnOnlineJob_Click" />
<asp:LinkButton ID="lbtnCourseWare" runat="server" OnClick="lbtnCourseWare_Click" />
<asp:LinkButton ID="lbtnArticle" runat="server" OnClick="lbtnArticle_Click" />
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
