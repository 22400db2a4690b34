<%@ Page Language="C#" AutoEventWireup="true" Inherits="Teacher_StudentList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txt_LCenterName" runat="server" />
        <asp:DropDownList ID="ddl_HomeworkState" runat="server">
            <asp:ListItem Value="2">2</asp:ListItem>
        </asp:DropDownList>
        <asp:DropDownList ID="ddl_StudentInfoType" runat="server" />
        <asp:TextBox ID="txt_StudentInfo" runat="server" />
        <asp:Button ID="btn_Search" runat="server" OnClick="btn_Search_Click" />
        <asp:GridView ID="gv_StudentList" runat="server" OnRowDataBound="gv_StudentList_RowDataBound" />
        <asp:Button ID="btn_Back" runat="server" OnClick="btn_Back_Click" />
        <asp:ObjectDataSource ID="ds_StudentList" runat="server" OnSelecting="ds_StudentList_Selecting" />
        <asp:GridView ID="GridViewTb_e_OffLineJob" runat="server" OnPageIndexChanging="GridViewTb_e_OffLineJob_PageIndexChanging" AllowPaging="true" AutoGenerateColumns="false">
            <PagerTemplate>
                <asp:TextBox ID="PageGoIndexTb_e_OffLineJob" runat="server" />
            </PagerTemplate>
        </asp:GridView>
    </form>
</body>
</html>
