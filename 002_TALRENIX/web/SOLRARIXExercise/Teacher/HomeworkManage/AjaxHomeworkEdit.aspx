<%@ Page Language="C#" AutoEventWireup="true" Inherits="Teacher_HomeworkManage_AjaxHomeworkEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>作业</title>
    <script type="text/javascript">
        function OnTreeNodeChecked() { }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <cc1:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
        <asp:Panel ID="panFormView" runat="server">
            <table>
                <tr><td>作业名称</td><td><asp:TextBox ID="txtExerciseName" runat="server" Columns="50" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtExerciseName" ErrorMessage="请输入作业名称" Display="Dynamic" />
                    <cc1:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender1" runat="server" TargetControlID="txtExerciseName" WatermarkText="作业名称" /></td></tr>
                <tr><td>作业说明</td><td><asp:TextBox ID="txtExerciseDesc" runat="server" TextMode="MultiLine" Rows="3" Columns="50" /></td></tr>
                <tr><td>作业类型</td><td><asp:DropDownList ID="ddlExerciseType" runat="server" DataSourceID="odsExerciseType" DataTextField="Text" DataValueField="Value" /></td></tr>
                <tr><td>最多提交次数</td><td><asp:TextBox ID="txtMaxTry" runat="server" Columns="5" />
                    <cc1:NumericUpDownExtender ID="NumericUpDownExtender1" runat="server" TargetControlID="txtMaxTry" Minimum="1" Maximum="100" /></td></tr>
                <tr><td>及格分数</td><td><asp:TextBox ID="txtPassScore" runat="server" Columns="5" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPassScore" ErrorMessage="请输入及格分数" Display="Dynamic" />
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtPassScore" ValidationExpression="\d+(\.\d+)?" ErrorMessage="及格分数只能是数字" Display="Dynamic" /></td></tr>
                <tr><td>限时（分钟，0为不限）</td><td><asp:TextBox ID="txtTimeLimit" runat="server" Columns="5" Text="0" />
                    <cc1:NumericUpDownExtender ID="NumericUpDownExtender3" runat="server" TargetControlID="txtTimeLimit" Minimum="0" Maximum="600" /></td></tr>
                <tr><td>开始日期</td><td><asp:TextBox ID="txtStartDate" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtStartDate" ErrorMessage="请输入开始日期" Display="Dynamic" /></td></tr>
                <tr><td>结束日期</td><td><asp:TextBox ID="txtEndDate" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtEndDate" ErrorMessage="请输入结束日期" Display="Dynamic" /></td></tr>
                <tr><td>显示答案</td><td>
                    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                        <ContentTemplate>
                            <asp:RadioButtonList ID="rblIsShowAnswer" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonList_SelectedIndexChanged">
                                <asp:ListItem Value="0" Selected="True">不显示</asp:ListItem>
                                <asp:ListItem Value="1">满足条件后显示</asp:ListItem>
                                <asp:ListItem Value="2">提交后即显示</asp:ListItem>
                            </asp:RadioButtonList>
                            <asp:CustomValidator ID="vld_ShowanswerConditionNotNull" runat="server" OnServerValidate="vld_ShowanswerConditionNotNull_ServerValidate" ErrorMessage="请选择显示答案的条件" Display="Dynamic" />
                            <asp:Panel ID="spnShowAnswerCondition" runat="server">
                                <asp:CheckBox ID="chkUntilPass" runat="server" Text="及格后" />
                                <asp:CheckBox ID="chkUntilMaxTry" runat="server" Text="提交次数用完后" />
                                <asp:CheckBox ID="chkUntilDate" runat="server" Text="到日期" />
                                <asp:TextBox ID="txtShowDate" runat="server" />
                            </asp:Panel>
                        </ContentTemplate>
                    </asp:UpdatePanel></td></tr>
                <tr><td>章节范围</td><td>
                    <asp:TreeView ID="trvChapters" runat="server" ShowCheckBoxes="All">
                        <Nodes><asp:TreeNode Text="全部章节" Value="0" /></Nodes>
                    </asp:TreeView>
                    <asp:CustomValidator ID="vld_ChaptersNotNull" runat="server" OnServerValidate="vld_ChaptersNotNull_ServerValidate" ErrorMessage="请选择章节" Display="Dynamic" /></td></tr>
            </table>
            <asp:Panel ID="panPaperBuilder" runat="server">
                <table>
                    <tr><td>组卷方式</td><td>
                        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                            <ContentTemplate>
                                <asp:RadioButtonList ID="rblPaperBuildMode" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonList_SelectedIndexChanged">
                                    <asp:ListItem Value="1" Selected="True">随机</asp:ListItem>
                                    <asp:ListItem Value="2">固定</asp:ListItem>
                                </asp:RadioButtonList>
                                试卷数：<asp:TextBox ID="txtPaperNum" runat="server" Columns="5" />
                                <cc1:NumericUpDownExtender ID="NumericUpDownExtender2" runat="server" TargetControlID="txtPaperNum" Minimum="1" Maximum="50" />
                            </ContentTemplate>
                        </asp:UpdatePanel></td></tr>
                    <tr><td>试题创建时间</td><td><asp:TextBox ID="txtQuesCreateFrom" runat="server" /> 至 <asp:TextBox ID="txtQuesCreateUntil" runat="server" />
                        <asp:RequiredFieldValidator ID="vld_QuestionCreateFrom" runat="server" ControlToValidate="txtQuesCreateFrom" ErrorMessage="请输入开始时间" Display="Dynamic" />
                        <asp:RequiredFieldValidator ID="vld_QuestionCreateTo" runat="server" ControlToValidate="txtQuesCreateUntil" ErrorMessage="请输入结束时间" Display="Dynamic" /></td></tr>
                    <tr><td>试题来源</td><td><asp:RadioButtonList ID="rblQuestionSource" runat="server" RepeatDirection="Horizontal" DataSourceID="DS_QuesSource" DataTextField="Text" DataValueField="Value" /></td></tr>
                    <tr><td>试题类型</td><td><asp:CheckBoxList ID="cblQuestionType" runat="server" RepeatDirection="Horizontal" DataSourceID="DS_QuestionType" DataTextField="Text" DataValueField="Value" /></td></tr>
                </table>
            </asp:Panel>
            <p>状态：<asp:RadioButtonList ID="rblExerciseState" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" Enabled="false">
                <asp:ListItem Value="0" Selected="True">关闭</asp:ListItem>
                <asp:ListItem Value="1">打开</asp:ListItem>
            </asp:RadioButtonList></p>
        </asp:Panel>
        <asp:Button ID="btnNext" runat="server" Text="下一步" OnClick="btnNext_Click" />
        <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" CausesValidation="false" />
        <asp:ObjectDataSource ID="odsExerciseType" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OnlineJob.Online_e_ExerciseLogic" SelectMethod="GetExercieTypeDataSource" />
        <asp:ObjectDataSource ID="DS_QuestionType" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OnlineJob.Online_e_ExerciseLogic" SelectMethod="GetQuesetionTypeDataSource" />
        <asp:ObjectDataSource ID="DS_QuesSource" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OnlineJob.Online_e_ExerciseLogic" SelectMethod="GetQuesetionSourceDataSource" />
    </form>
</body>
</html>
