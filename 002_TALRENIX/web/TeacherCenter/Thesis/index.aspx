<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_index" %>
<%@ Register Src="~/TeacherCenter/Thesis/SubmitStudent.ascx" TagName="SubmitStudent" TagPrefix="uc1" %>
<%@ Register Src="~/TeacherCenter/Thesis/ThemeTutorialdatum.ascx" TagName="ThemeTutorialdatum" TagPrefix="uc1" %>
<%@ Register Src="~/TeacherCenter/Thesis/ThesisRead.ascx" TagName="ThesisRead" TagPrefix="uc1" %>
<%@ Register Src="~/TeacherCenter/Thesis/TeacherTopic.ascx" TagName="TeacherTopic" TagPrefix="uc1" %>
<%@ Register Src="~/TeacherCenter/Thesis/CustomTheme.ascx" TagName="CustomTheme" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
    <script type="text/javascript">
        function openWindowAdd(url, features) { window.open(url, '_blank'); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:MultiView ID="MultiView1" runat="server">
            <asp:View ID="View1" runat="server">
                <uc1:ThemeTutorialdatum ID="ThemeTutorialdatum1" runat="server" />
            </asp:View>
            <asp:View ID="View2" runat="server">
                <uc1:ThesisRead ID="ThesisRead1" runat="server" />
            </asp:View>
            <asp:View ID="View3" runat="server">
                <uc1:SubmitStudent ID="SubmitStudent1" runat="server" />
            </asp:View>
            <asp:View ID="View4" runat="server">
                <uc1:TeacherTopic ID="TeacherTopic1" runat="server" />
            </asp:View>
            <asp:View ID="View5" runat="server">
                <uc1:CustomTheme ID="CustomTheme1" runat="server" />
            </asp:View>
        </asp:MultiView>
        <asp:LinkButton ID="LinkButton1" runat="server" Text="论题指导资料" OnClick="LinkButton1_Click" />
        <asp:LinkButton ID="LinkButton2" runat="server" Text="论文评阅" OnClick="LinkButton2_Click" />
        <asp:LinkButton ID="LinkButton3" runat="server" Text="提交稿件学生" OnClick="LinkButton3_Click" />
        <asp:LinkButton ID="LinkButton4" runat="server" Text="选题评阅评语" OnClick="LinkButton4_Click" />
        <asp:LinkButton ID="LinkButton5" runat="server" Text="自拟题目审核" OnClick="LinkButton5_Click" />
    </form>
</body>
</html>
