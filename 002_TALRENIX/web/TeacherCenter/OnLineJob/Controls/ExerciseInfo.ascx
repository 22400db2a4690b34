<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Controls_ExerciseInfo" %>
<asp:Button ID="btn_Delete" runat="server" Text="删除" OnClick="btn_Delete_Click" />
<asp:Literal ID="LiteralIsDelete" runat="server" />
<asp:Literal ID="LiteralExerciseName" runat="server" />
<asp:Literal ID="LiteralExerciseDesc" runat="server" />
<asp:Literal ID="LiteralExerciseType" runat="server" />
<asp:Literal ID="LiteralMaxTimesOfTrying" runat="server" />
<asp:Literal ID="LiteralPassScore" runat="server" />
<asp:Literal ID="LiteralStartDate" runat="server" />
<asp:Literal ID="LiteralEndDate" runat="server" />
<asp:Literal ID="LiteralIsShowAnswer" runat="server" />
<asp:Literal ID="LiteralCourseName" runat="server" />
<asp:Literal ID="LiteralPaperBuildingMode" runat="server" />
<asp:Literal ID="LiteralPaperNum" runat="server" />
<asp:Literal ID="LiteralCreateTime" runat="server" />
<asp:Literal ID="LiteralCreateName" runat="server" />
<asp:Literal ID="LiteralMessage" runat="server" />
