<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Controls_CourseExerciseEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<cc1:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
<asp:Literal ID="LiteralCourseName" runat="server" />
<asp:Literal ID="LiteralExCourseName" runat="server" />
作业名称：<asp:TextBox ID="txtExerciseName" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtExerciseName" ErrorMessage="请输入作业名称" />
作业说明：<asp:TextBox ID="txtExerciseDesc" runat="server" />
作业类型：<asp:DropDownList ID="ddlExerciseType" runat="server" />
最多提交次数：<asp:TextBox ID="txtMaxTry" runat="server" />
<cc1:NumericUpDownExtender ID="NumericUpDownExtender1" runat="server" />
及格分数：<asp:TextBox ID="txtPassScore" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPassScore" ErrorMessage="请输入及格分数" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtPassScore" ValidationExpression="\d+" ErrorMessage="及格分数须为整数" />
开始日期：<asp:TextBox ID="txtStartDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtStartDate" ErrorMessage="请输入开始日期" />
结束日期：<asp:TextBox ID="txtEndDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtEndDate" ErrorMessage="请输入结束日期" />
<asp:UpdatePanel ID="UpdatePanel2" runat="server" />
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
状态：<asp:DropDownList ID="ddl_State" runat="server">
    <asp:ListItem Value="0">关闭</asp:ListItem>
    <asp:ListItem Value="1">启用</asp:ListItem>
</asp:DropDownList>
<asp:Button ID="btn_Save" runat="server" Text="保存" OnClick="btn_Save_Click" />
<asp:Button ID="btn_Cancel" runat="server" Text="取消" />
<asp:RadioButtonList ID="RadioButtonList" runat="server" OnSelectedIndexChanged="RadioButtonList_SelectedIndexChanged" AutoPostBack="true" />
