<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_ThesisTacheGradeAdd" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblWriteBatch" runat="server" />
    <asp:Label ID="lblWriteTache" runat="server" />
    <asp:Label ID="lblThemeName" runat="server" />
    定稿：<asp:RadioButtonList ID="rbConfirmContribution" runat="server" OnSelectedIndexChanged="rbConfirmContribution_SelectedIndexChanged" AutoPostBack="true">
        <asp:ListItem Value="N">未定稿</asp:ListItem>
        <asp:ListItem Value="Y">定稿</asp:ListItem>
    </asp:RadioButtonList>
    <div id="colorprompt" runat="server"></div>
    <table><tr id="showSelfThesisTheme" runat="server"><th>自拟题目：</th><td><asp:Label ID="lblSelfThesisTheme" runat="server" /><asp:TextBox ID="txtSelfThesisTheme" runat="server" /></td></tr></table>
    <asp:Label ID="lblRealname" runat="server" />
    <asp:Label ID="lblUniversitystuno" runat="server" />
    <asp:Label ID="lblLevelName" runat="server" />
    <asp:Label ID="lblSpecialityName" runat="server" />
    <asp:Label ID="lblgraduateschool" runat="server" />
    <asp:Label ID="lblspeciality" runat="server" />
    <asp:Label ID="lblcompany" runat="server" />
    <asp:Label ID="lblemail" runat="server" />
    <asp:Label ID="lblofficephone" runat="server" />
    <asp:Label ID="lblhomephone" runat="server" />
    <asp:Label ID="lblmobilephone" runat="server" />
    <asp:Label ID="lblstudentsavepath" runat="server" />
    <asp:Label ID="lblTeacherRemarkTime" runat="server" />
    环节成绩：<asp:DropDownList ID="dropTacheMark" runat="server" />
    百分制成绩：<asp:TextBox ID="txtTacheMark" runat="server" />
    <asp:Label ID="lblteacherreadsavepath" runat="server" />
    评阅稿件：<asp:FileUpload ID="txtAddFile" runat="server" />
    教师评语：<asp:TextBox ID="txtTeacherRemark" runat="server" />
    <table><tr id="showThesisTheme" runat="server" visible="false"><th>论文题目：</th><td><asp:TextBox ID="txtThesisTheme" runat="server" /></td></tr></table>
    <asp:Label ID="lblReportMessage" runat="server" />
    <asp:Button ID="btnOK" runat="server" Text="确定" OnClick="btnOK_Click" />
    <asp:Button ID="btnBack" runat="server" Text="返回" OnClick="btnBack_Click" />
    <asp:Literal ID="lblTable" runat="server" />
</asp:Content>
