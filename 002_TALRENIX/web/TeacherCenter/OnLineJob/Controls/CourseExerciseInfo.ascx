<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Controls_CourseExerciseInfo" %>
<asp:Literal ID="LiteralCourseName" runat="server" />
<asp:Literal ID="LiteralExCourseName" runat="server" />
<asp:Literal ID="LiteralExerciseName" runat="server" />
<asp:Literal ID="LiteralExerciseDesc" runat="server" />
<asp:Literal ID="LiteralExerciseType" runat="server" />
<asp:Literal ID="LiteralMaxTimesOfTrying" runat="server" />
<asp:Literal ID="LiteralPassScore" runat="server" />
<asp:Literal ID="LiteralStartDate" runat="server" />
<asp:Literal ID="LiteralEndDate" runat="server" />
<asp:Literal ID="LiteralIsShowAnswer" runat="server" />
<asp:Literal ID="LiteralCreateName" runat="server" />
<asp:Literal ID="LiteralState" runat="server" />
<asp:Literal ID="LiteralMessage" runat="server" />
<asp:Button ID="btn_Del" runat="server" Text="删除" OnClick="btn_Del_Click" />
<asp:Button ID="btn_Cancel" runat="server" Text="取消" />
