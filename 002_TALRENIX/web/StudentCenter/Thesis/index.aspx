<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_index" %>
<%@ Register Src="~/StudentCenter/Thesis/ApplyTopics.ascx" TagName="ApplyTopics" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Thesis/ThemeSelection.ascx" TagName="ThemeSelection" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Thesis/ThesisCompose.ascx" TagName="ThesisCompose" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Thesis/HistoryGrade.ascx" TagName="HistoryGrade" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Thesis/ExcellentThesis.ascx" TagName="ExcellentThesis" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>毕业论文</title>
    <script type="text/javascript">
        function openWindowAdd(url, features) { window.open(url, '_blank'); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:LinkButton ID="LinkButton1" runat="server" Text="论文申请与选题" OnClick="LinkButton1_Click" />
        <asp:LinkButton ID="LinkButton3" runat="server" Text="论文写作" OnClick="LinkButton3_Click" />
        <asp:LinkButton ID="LinkButton4" runat="server" Text="历史成绩" OnClick="LinkButton4_Click" />
        <asp:LinkButton ID="LinkButton5" runat="server" Text="优秀论文" OnClick="LinkButton5_Click" />
        <asp:MultiView ID="MultiView1" runat="server">
            <asp:View ID="View1" runat="server">
                <uc1:ApplyTopics ID="ApplyTopics1" runat="server" />
            </asp:View>
            <asp:View ID="View2" runat="server">
                <uc1:ThemeSelection ID="ThemeSelection1" runat="server" />
            </asp:View>
            <asp:View ID="View3" runat="server">
                <uc1:ThesisCompose ID="ThesisCompose1" runat="server" />
            </asp:View>
            <asp:View ID="View4" runat="server">
                <uc1:HistoryGrade ID="HistoryGrade1" runat="server" />
            </asp:View>
            <asp:View ID="View5" runat="server">
                <uc1:ExcellentThesis ID="ExcellentThesis1" runat="server" />
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
