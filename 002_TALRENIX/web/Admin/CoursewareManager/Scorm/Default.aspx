<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Scorm_Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>SCORM课件导入</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>院校</td><td><asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged"
                DataSourceID="odsUniversity" DataTextField="UniversityName" DataValueField="UniversityCode" AppendDataBoundItems="true">
                <asp:ListItem Value="" Text="请选择" />
            </asp:DropDownList></td></tr>
            <tr><td>课件</td><td><asp:DropDownList ID="Ddl_CourseWareList" runat="server" /></td></tr>
            <tr><td>课件目录</td><td><asp:DropDownList ID="Ddl_Type" runat="server">
                <asp:ListItem Value="" Text="（无前缀）" />
            </asp:DropDownList><asp:TextBox ID="Txt_Number" runat="server" /></td></tr>
        </table>
        <asp:Button ID="Btn_Read" runat="server" Text="导入" OnClick="Btn_Read_Click" />
        <asp:ObjectDataSource ID="odsUniversity" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Teaching.UniversityLogic" SelectMethod="GetAllUniversitys" />
    </form>
</body>
</html>
