<%@ Page Language="C#" AutoEventWireup="true" Inherits="Teacher_HomeworkManage_AjaxHomeworkEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <cc1:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
        <asp:Panel ID="panFormView" runat="server" />
        <asp:TextBox ID="txtExerciseName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" />
        <cc1:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender1" runat="server" />
        <asp:TextBox ID="txtExerciseDesc" runat="server" />
        <asp:DropDownList ID="ddlExerciseType" runat="server" />
        <asp:TextBox ID="txtMaxTry" runat="server" />
        <cc1:NumericUpDownExtender ID="NumericUpDownExtender1" runat="server" />
        <asp:TextBox ID="txtPassScore" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" />
        <asp:TextBox ID="txtTimeLimit" runat="server" />
        <cc1:NumericUpDownExtender ID="NumericUpDownExtender3" runat="server" />
        <asp:TextBox ID="txtStartDate" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" />
        <asp:TextBox ID="txtEndDate" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel2" runat="server" />
        <asp:RadioButtonList ID="rblIsShowAnswer" runat="server">
            <asp:ListItem Value="1">1</asp:ListItem>
            <asp:ListItem Value="0">0</asp:ListItem>
            <asp:ListItem Value="2">2</asp:ListItem>
        </asp:RadioButtonList>
        <asp:CustomValidator ID="vld_ShowanswerConditionNotNull" runat="server" OnServerValidate="vld_ShowanswerConditionNotNull_ServerValidate" />
        <asp:Panel ID="spnShowAnswerCondition" runat="server" />
        <asp:CheckBox ID="chkUntilPass" runat="server" />
        <asp:CheckBox ID="chkUntilMaxTry" runat="server" />
        <asp:CheckBox ID="chkUntilDate" runat="server" />
        <asp:TextBox ID="txtShowDate" runat="server" />
        <asp:TreeView ID="trvChapters" runat="server" />
        <asp:CustomValidator ID="vld_ChaptersNotNull" runat="server" OnServerValidate="vld_ChaptersNotNull_ServerValidate" />
        <asp:Panel ID="panPaperBuilder" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server" />
        <asp:RadioButtonList ID="rblPaperBuildMode" runat="server">
            <asp:ListItem Value="1">1</asp:ListItem>
        </asp:RadioButtonList>
        <asp:TextBox ID="txtPaperNum" runat="server" />
        <cc1:NumericUpDownExtender ID="NumericUpDownExtender2" runat="server" />
        <asp:TextBox ID="txtQuesCreateFrom" runat="server" />
        <asp:TextBox ID="txtQuesCreateUntil" runat="server" />
        <asp:RequiredFieldValidator ID="vld_QuestionCreateFrom" runat="server" />
        <asp:RequiredFieldValidator ID="vld_QuestionCreateTo" runat="server" />
        <asp:RadioButtonList ID="rblQuestionSource" runat="server" />
        <asp:CheckBoxList ID="cblQuestionType" runat="server" />
        <asp:RadioButtonList ID="rblExerciseState" runat="server" />
        <asp:Button ID="btnNext" runat="server" OnClick="btnNext_Click" />
        <asp:Button ID="btnReturn" runat="server" OnClick="btnReturn_Click" />
        <asp:ObjectDataSource ID="odsExerciseType" runat="server" />
        <asp:ObjectDataSource ID="DS_QuestionType" runat="server" />
        <asp:ObjectDataSource ID="DS_QuesSource" runat="server" />
        <asp:RadioButtonList ID="RadioButtonList" runat="server" OnSelectedIndexChanged="RadioButtonList_SelectedIndexChanged" AutoPostBack="true" />
    </form>
</body>
</html>
