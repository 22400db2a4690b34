<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_Toolbar" %>
<ul>
    <asp:Literal ID="BookInfo" runat="server" />
    <asp:Literal ID="Expenses" runat="server" />
    <asp:Literal ID="SelectCourseInfo" runat="server" />
    <asp:Literal ID="Thesis" runat="server" />
    <asp:Literal ID="AssistOpinion" runat="server" />
    <asp:Literal ID="LiNetPay" runat="server" />
    <asp:Literal ID="Lirxcs" runat="server" />
    <asp:Literal ID="MyPoints" runat="server" />
    <asp:Literal ID="AcademicYearReg" runat="server" />
    <asp:Literal ID="SelectCourseList" runat="server" />
    <li><asp:HyperLink ID="HyperLinkChatRoom" runat="server" Text="聊天室" NavigateUrl="~/StudentCenter/Chat/IUniversityChat.aspx" Target="mainFrame" /></li>
    <asp:Literal ID="ApplyGraduate" runat="server" />
    <asp:Literal ID="ApplyPreference" runat="server" />
    <asp:Literal ID="ApplyStudyStatusChange" runat="server" />
    <asp:Literal ID="PublicInfo" runat="server" />
    <asp:Literal ID="RecruitInfo" runat="server" />
    <asp:Literal ID="StudentBehavior" runat="server" />
    <asp:Literal ID="UnitExamExemptionApply" runat="server" />
    <asp:Literal ID="LiteralRequirePlan" runat="server" />
    <asp:Literal ID="LiteralGraduateInquiry" runat="server" />
</ul>
