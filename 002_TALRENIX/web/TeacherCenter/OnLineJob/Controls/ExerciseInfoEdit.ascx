<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Controls_ExerciseInfoEdit" %>
<%@ Register Src="~/TeacherCenter/OnLineJob/Controls/CourseRule.ascx" TagName="CourseRule" TagPrefix="uc1" %>
作业名称：<asp:TextBox ID="txtExerciseName" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtExerciseName" ErrorMessage="请输入作业名称" />
作业说明：<asp:TextBox ID="txtExerciseDesc" runat="server" />
作业类型：<asp:DropDownList ID="ddlExerciseType" runat="server" />
最多提交次数：<asp:TextBox ID="txtMaxTry" runat="server" />
及格分数：<asp:TextBox ID="txtPassScore" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPassScore" ErrorMessage="请输入及格分数" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtPassScore" ValidationExpression="\d+" ErrorMessage="及格分数须为整数" />
开始日期：<asp:TextBox ID="txtStartDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtStartDate" ErrorMessage="请输入开始日期" />
结束日期：<asp:TextBox ID="txtEndDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtEndDate" ErrorMessage="请输入结束日期" />
<asp:Panel ID="panel1" runat="server" />
显示答案：<asp:RadioButtonList ID="rblIsShowAnswer" runat="server">
    <asp:ListItem Value="0">不显示答案</asp:ListItem>
    <asp:ListItem Value="1">显示答案</asp:ListItem>
</asp:RadioButtonList>
<asp:CustomValidator ID="vld_ShowanswerConditionNotNull" runat="server" OnServerValidate="vld_ShowanswerConditionNotNull_ServerValidate" />
<asp:Panel ID="spnShowAnswerCondition" runat="server" />
及格后显示<asp:CheckBox ID="chkUntilPass" runat="server" />
提交次数用完后显示<asp:CheckBox ID="chkUntilMaxTry" runat="server" />
到日期后显示<asp:CheckBox ID="chkUntilDate" runat="server" />
显示日期：<asp:TextBox ID="txtShowDate" runat="server" />
<asp:Panel ID="PanelRule" runat="server" />
<asp:Literal ID="LiteralCourseName" runat="server" />
章节范围：<asp:TreeView ID="trvChapters" runat="server" ShowCheckBoxes="All">
    <Nodes><asp:TreeNode Text="全部章节" Value="0" /></Nodes>
</asp:TreeView>
组卷方式：<asp:RadioButtonList ID="rblPaperBuildMode" runat="server" OnSelectedIndexChanged="rblPaperBuildMode_SelectedIndexChanged" AutoPostBack="true" />
试卷数：<asp:TextBox ID="txtPaperNum" runat="server" />
试题创建时间：<asp:TextBox ID="txtQuesCreateFrom" runat="server" />
至 <asp:TextBox ID="txtQuesCreateUntil" runat="server" />
试题来源：<asp:RadioButtonList ID="rblQuestionSource" runat="server" />
试题类型：<asp:CheckBoxList ID="cblQuestionType" runat="server" />
<uc1:CourseRule ID="CourseRule1" runat="server" />
<asp:Button ID="btn_Save" runat="server" Text="保存" OnClick="btn_Save_Click" />
<asp:Button ID="btn_SaveTestPaper" runat="server" Text="保存" OnClick="btn_SaveTestPaper_Click" />
<asp:Button ID="btn_Cancel" runat="server" Text="取消" />
<asp:Literal ID="LiteralInfo" runat="server" />
<asp:RadioButtonList ID="RadioButtonList" runat="server" OnSelectedIndexChanged="RadioButtonList_SelectedIndexChanged" AutoPostBack="true" />
