<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentSchoolList" %>
<ul>
<asp:DataList ID="DataListStudentSchoolList" runat="server" RepeatLayout="Flow" OnItemDataBound="DataListStudentSchoolList_ItemDataBound">
    <ItemTemplate>
        <li id="liItem" runat="server"><asp:LinkButton ID="LinkButtonStudentSchoolInfo" runat="server" CommandArgument='<%# Container.ItemIndex %>' Text='<%# GetSpecialityName((int)Eval("LevelID"), (int)Eval("SpecialityID")) %>' OnClick="LinkButtonStudentSchoolInfo_Click" /></li>
    </ItemTemplate>
</asp:DataList>
<% IsShowECCourseLink(); %>
<li id="ECli" runat="server"><a href="<%= ResolveUrl("~/ECStudentCenter/default.aspx") %>" target="_top">我购买的课程</a></li>
</ul>
