<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_Bulletin_InfoFeedBack" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblCourseName" runat="server" />
        <asp:Label ID="lblMainHead" runat="server" />
        <asp:Label ID="lblColumnName" runat="server" />
        <asp:Label ID="lblLoginName" runat="server" />
        <asp:Label ID="lblSendObjectID" runat="server" />
        <asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:GridView ID="gwFeedBack" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="反馈编号" DataField="FeedBackID" />
                <asp:BoundField HeaderText="反馈意见" DataField="Proposal" />
                <asp:BoundField HeaderText="反馈人" DataField="CreateMan" />
                <asp:BoundField HeaderText="姓名" DataField="RealName" />
                <asp:BoundField HeaderText="反馈时间" DataField="CreateTime" />
            </Columns>
        </asp:GridView>
        反馈意见：<asp:TextBox ID="txtProposal" runat="server" />
        <asp:Button ID="btnBack" runat="server" Text="返回" OnClick="btnBack_Click" />
    </form>
</body>
</html>
