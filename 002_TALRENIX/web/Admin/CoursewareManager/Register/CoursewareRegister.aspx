<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Register_CoursewareRegister" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>登记课件</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>课件名称</td><td><asp:TextBox ID="txtCoursewareName" runat="server" MaxLength="50" /></td></tr>
            <tr><td>课件编号</td><td><asp:TextBox ID="txtCoursewareCode" runat="server" MaxLength="50" /></td></tr>
            <tr><td>院校</td><td><asp:DropDownList ID="ddlUniversity" runat="server" /></td></tr>
            <tr><td>课件状态</td><td><asp:DropDownList ID="ddlState" runat="server">
                <asp:ListItem Value="1" Text="正常" />
                <asp:ListItem Value="0" Text="停用" />
            </asp:DropDownList></td></tr>
            <tr><td>课件类型</td><td><asp:DropDownList ID="ddlType" runat="server" /></td></tr>
            <tr><td>课件来源</td><td><asp:DropDownList ID="ddlFrom" runat="server" /></td></tr>
            <tr><td>媒体格式</td><td><asp:CheckBoxList ID="cblFormat" runat="server" RepeatDirection="Horizontal" /></td></tr>
            <tr><td>课件分类</td><td><asp:CheckBoxList ID="cblCategory" runat="server" RepeatDirection="Horizontal" /></td></tr>
            <tr><td>课件地址</td><td><asp:TextBox ID="txtLocation" runat="server" MaxLength="200" /></td></tr>
            <tr><td>课时</td><td><asp:TextBox ID="txtDuration" runat="server" /></td></tr>
            <tr><td>操作系统</td><td><asp:DropDownList ID="ddlOS" runat="server" /></td></tr>
            <tr><td>浏览器</td><td><asp:DropDownList ID="ddlBrowser" runat="server" /></td></tr>
            <tr><td>适用对象</td><td><asp:DropDownList ID="ddlUserLevel" runat="server" /></td></tr>
            <tr><td>课件难度</td><td><asp:DropDownList ID="ddlDifficulty" runat="server" /></td></tr>
            <tr><td>课件语种</td><td><asp:DropDownList ID="ddlLanguage" runat="server" /></td></tr>
            <tr><td>适用年龄</td><td><asp:DropDownList ID="ddlUserAge" runat="server" /></td></tr>
            <tr><td>交互程度</td><td><asp:DropDownList ID="ddlInteractLevel" runat="server" /></td></tr>
            <tr><td>教学目标</td><td><asp:DropDownList ID="ddlTarget" runat="server" /></td></tr>
            <tr><td>情感类型</td><td><asp:DropDownList ID="ddlEmotionType" runat="server" /></td></tr>
            <tr><td>适用分辨率</td><td><asp:DropDownList ID="ddlResolution" runat="server" /></td></tr>
            <tr><td>制作时间</td><td><asp:TextBox ID="txtMakeTime" runat="server" /></td></tr>
            <tr><td>版本</td><td><asp:TextBox ID="txtVersion" runat="server" MaxLength="50" /></td></tr>
            <tr><td>关键字</td><td><asp:TextBox ID="txtKeyword" runat="server" MaxLength="200" /></td></tr>
            <tr><td>简介</td><td><asp:TextBox ID="txtIntroduce" runat="server" TextMode="MultiLine" MaxLength="200" /></td></tr>
            <tr><td>主讲人</td><td><asp:TextBox ID="txtPrelectorName" runat="server" MaxLength="500" /></td></tr>
            <tr><td>资源制作者</td><td><asp:TextBox ID="txtResourceCreater" runat="server" MaxLength="500" /></td></tr>
            <tr><td>责任人</td><td><asp:TextBox ID="txtResponsibilityPerson" runat="server" MaxLength="500" /></td></tr>
            <tr><td>合作者</td><td><asp:TextBox ID="txtCooperator" runat="server" MaxLength="500" /></td></tr>
            <tr><td>覆盖范围</td><td><asp:TextBox ID="txtCoveredScope" runat="server" MaxLength="500" /></td></tr>
            <tr><td>课件费用</td><td><asp:TextBox ID="txtCourseFee" runat="server" MaxLength="50" /></td></tr>
            <tr><td>其他要求</td><td><asp:TextBox ID="txtOtherRequire" runat="server" MaxLength="200" /></td></tr>
            <tr><td>示意图地址</td><td><asp:TextBox ID="txtSketchLocation" runat="server" MaxLength="500" /></td></tr>
            <tr><td>课件大小</td><td><asp:TextBox ID="txtCoursewareSize" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnSave" runat="server" Text="登记" OnClick="btnSave_Click" />
        <a href="../Search/CoursewareSearchByCourse.aspx">返回</a>
    </form>
</body>
</html>
