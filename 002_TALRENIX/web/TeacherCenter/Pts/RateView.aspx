<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Pts_RateView" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GridViewPtsDetail" runat="server" DataKeyNames="CourseID" OnRowDataBound="GridViewPtsDetail_RowDataBound" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:CheckBox ID="chkOption" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
        <asp:Label ID="LblBatch" runat="server" />
        <asp:GridView ID="gw_Export" runat="server" />
        <asp:LinkButton ID="LinkButtonCompute" runat="server" OnClick="LinkButtonCompute_Click" />
        <asp:Button ID="ButtonReturn" runat="server" OnClick="ButtonReturn_Click" />
        <asp:ObjectDataSource ID="ObjectDataSourcePtsDetail" runat="server" OnSelecting="ObjectDataSourcePtsDetail_Selecting" />
        <asp:Button ID="But_ExportSelect" runat="server" OnClick="But_ExportSelect_Click" />
        <asp:Button ID="Btn_ExportAll" runat="server" OnClick="Btn_ExportAll_Click" />
    </form>
</body>
</html>
