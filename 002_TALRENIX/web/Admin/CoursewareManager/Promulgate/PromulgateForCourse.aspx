<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Promulgate_PromulgateForCourse" %>
<%@ Register Src="~/Admin/CoursewareManager/Control/CwSearchCond.ascx" TagName="CwSearchCond" TagPrefix="uc1" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>发布课件</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:CwSearchCond ID="CwSearchCond1" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        <asp:GridView ID="gw_Courseware" runat="server" AutoGenerateColumns="false" DataKeyNames="CoursewareID">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><asp:CheckBox ID="chk_select" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="CoursewareName" HeaderText="课件名称" />
                <asp:BoundField DataField="UniversityCode" HeaderText="学校" />
                <asp:BoundField DataField="TypeCode" HeaderText="课别" />
                <asp:BoundField DataField="FormatCode" HeaderText="格式" />
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
        <asp:Button ID="btnPromulgate" runat="server" Text="发布" OnClick="btnPromulgate_Click" />
        <a href="../Search/CoursewareSearchByCourse.aspx">返回</a>
    </form>
</body>
</html>
