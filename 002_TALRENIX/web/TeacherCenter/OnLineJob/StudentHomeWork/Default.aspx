<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_StudentHomeWork_Default" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="CustomGridView1" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="学习中心编码" DataField="LcenterCode" />
                <asp:BoundField HeaderText="学习中心" DataField="LcenterName" />
                <asp:BoundField HeaderText="学生人数" DataField="StudentCount" />
                <asp:BoundField HeaderText="未评阅人次" DataField="SubmitCount" />
                <asp:BoundField HeaderText="评阅中人次" DataField="MarkingCount" />
                <asp:BoundField HeaderText="已批阅人次" DataField="MarkedCount" />
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
        <asp:Label ID="ltMsg" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="刷新" OnClick="Button1_Click" />
    </form>
</body>
</html>
