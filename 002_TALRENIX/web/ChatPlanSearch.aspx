<%@ Page Language="C#" AutoEventWireup="true" Inherits="ChatPlanSearch" %>
<%@ Register Src="~/TeacherCenter/Chat/Manage/Controls/CourseChatSearch.ascx" TagName="CourseChatSearch" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>答疑计划查询</title>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            学校 <asp:DropDownList ID="ddlUniversity" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUniversity_SelectedIndexChanged" />
            课程 <asp:DropDownList ID="ddlCourse" runat="server" />
            标题 <asp:TextBox ID="txtTitle" runat="server" />
            类型 <asp:DropDownList ID="ddlChatType" runat="server" />
            状态 <asp:DropDownList ID="ddlStatus" runat="server">
                <asp:ListItem Value="-1" Text="全部" />
                <asp:ListItem Value="0" Text="新建" />
                <asp:ListItem Value="1" Text="已开放" />
            </asp:DropDownList>
            时间 <asp:TextBox ID="BeginDate" runat="server" />
            至 <asp:TextBox ID="EndDate" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        </div>
        <uc1:CourseChatSearch ID="CourseChatSearch1" runat="server" />
        <asp:ObjectDataSource ID="ObjectDataSource_ChatType" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Chat.Tb_b_ChatTypeLogic" SelectMethod="GetAll" />
    </form>
</body>
</html>
