<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Controls_ExerciseInfoEdit" %>
<%@ Register Src="~/TeacherCenter/OnLineJob/Controls/CourseRule.ascx" TagName="CourseRule" TagPrefix="uc1" %>
<asp:TextBox ID="txtExerciseName" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtExerciseName" ErrorMessage="请输入作业名称" />
<asp:TextBox ID="txtExerciseDesc" runat="server" />
<asp:DropDownList ID="ddlExerciseType" runat="server" />
<asp:TextBox ID="txtMaxTry" runat="server" />
<asp:TextBox ID="txtPassScore" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPassScore" ErrorMessage="请输入及格分数" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtPassScore" ValidationExpression="\d+" ErrorMessage="及格分数须为整数" />
<asp:TextBox ID="txtStartDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtStartDate" ErrorMessage="请输入开始日期" />
<asp:TextBox ID="txtEndDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtEndDate" ErrorMessage="请输入结束日期" />
<asp:Panel ID="panel1" runat="server" />
<asp:RadioButtonList ID="rblIsShowAnswer" runat="server">
    <asp:ListItem Value="0">不显示答案</asp:ListItem>
    <asp:ListItem Value="1">显示答案</asp:ListItem>
</asp:RadioButtonList>
<asp:CustomValidator ID="vld_ShowanswerConditionNotNull" runat="server" OnServerValidate="vld_ShowanswerConditionNotNull_ServerValidate" />
<asp:Panel ID="spnShowAnswerCondition" runat="server" />
<asp:CheckBox ID="chkUntilPass" runat="server" />
<asp:CheckBox ID="chkUntilMaxTry" runat="server" />
<asp:CheckBox ID="chkUntilDate" runat="server" />
<asp:TextBox ID="txtShowDate" runat="server" />
<asp:Panel ID="PanelRule" runat="server" />
<asp:Literal ID="LiteralCourseName" runat="server" />
<asp:TreeView ID="trvChapters" runat="server" ShowCheckBoxes="All">
    <Nodes><asp:TreeNode Text="全部章节" Value="0" /></Nodes>
</asp:TreeView>
<asp:RadioButtonList ID="rblPaperBuildMode" runat="server" OnSelectedIndexChanged="rblPaperBuildMode_SelectedIndexChanged" AutoPostBack="true" />
<asp:TextBox ID="txtPaperNum" runat="server" />
<asp:TextBox ID="txtQuesCreateFrom" runat="server" />
<asp:TextBox ID="txtQuesCreateUntil" runat="server" />
<asp:RadioButtonList ID="rblQuestionSource" runat="server" />
<asp:CheckBoxList ID="cblQuestionType" runat="server" />
<uc1:CourseRule ID="CourseRule1" runat="server" />
<asp:Button ID="btn_Save" runat="server" OnClick="btn_Save_Click" />
<asp:Button ID="btn_SaveTestPaper" runat="server" OnClick="btn_SaveTestPaper_Click" />
<asp:Button ID="btn_Cancel" runat="server" />
<asp:Literal ID="LiteralInfo" runat="server" />
<asp:RadioButtonList ID="RadioButtonList" runat="server" OnSelectedIndexChanged="RadioButtonList_SelectedIndexChanged" AutoPostBack="true" />
