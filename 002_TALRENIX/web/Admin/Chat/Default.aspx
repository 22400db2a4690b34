<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Chat_Default" %>
<%@ Register Src="~/Admin/Chat/Controls/CourseChatBooking.ascx" TagName="CourseChatBooking" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>答疑计划</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <a href="ChatPlanAdd.aspx">新增答疑计划</a>
        <div>
            标题 <asp:TextBox ID="txtTitle" runat="server" />
            类型 <asp:DropDownList ID="ddlChatType" runat="server" />
            状态 <asp:DropDownList ID="ddlStatus" runat="server">
                <asp:ListItem Value="-1" Text="全部" />
                <asp:ListItem Value="0" Text="新建" />
                <asp:ListItem Value="1" Text="已开放" />
            </asp:DropDownList>
            时间 <asp:TextBox ID="BeginDate" runat="server" onfocus="new WdatePicker(this,'%Y-%M-%D %h:%m',true)" />
            至 <asp:TextBox ID="EndDate" runat="server" onfocus="new WdatePicker(this,'%Y-%M-%D %h:%m',true)" />
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        </div>
        <uc1:CourseChatBooking ID="CourseChatBooking1" runat="server" />
        <asp:ObjectDataSource ID="ObjectDataSource_ChatType" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Chat.Tb_b_ChatTypeLogic" SelectMethod="GetAll" />
    </form>
</body>
</html>
