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
                <asp:TemplateField HeaderText="课程">
                    <ItemTemplate><span title='<%# GetToolTipText(Eval("RelRateOlHw").ToString(), Eval("RelRateOffHw").ToString(), Eval("RelRatePointScore").ToString(), Eval("PointScoreMax").ToString(), Eval("RelRatePS_OnLineTime").ToString(), Eval("PS_OnLineTimeMax").ToString(), Eval("RelRatePS_CwClick").ToString(), Eval("PS_CwClickMax").ToString(), Eval("RelRatePS_Forum").ToString(), Eval("PS_ForumMax").ToString(), Eval("RelRateOther").ToString(), (int)Eval("CalByTotalPointScore")) %>'><%# GetCourseName((int)Eval("CourseID")) %></span></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField HeaderText="总分" DataField="TotalScore" />
                <asp:BoundField HeaderText="及格分" DataField="PassScore" />
                <asp:TemplateField HeaderText="状态">
                    <ItemTemplate><%# GetPtsDetailStatusName((int)Eval("Status")) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="计算任务">
                    <ItemTemplate><%# GethaveComputeTask((int)Eval("HaveComputeTask")) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="导出">
                    <ItemTemplate><%# GethaveExportTask((int)Eval("HaveExportTask")) %> <%# Getexportstatus((int)Eval("HaveExportTask"), (int)Eval("Exportstatus")) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:LinkButton ID="LinkButtonCompute" runat="server" Text="计算总评" Visible='<%# CanCompute() %>'
                            CommandArgument='<%# Eval("BatchID") + "," + Eval("CourseID") %>' OnClick="LinkButtonCompute_Click" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
        <asp:Label ID="LblBatch" runat="server" />
        <asp:GridView ID="gw_Export" runat="server" />
        <asp:Button ID="ButtonReturn" runat="server" Text="返回" OnClick="ButtonReturn_Click" />
        <asp:ObjectDataSource ID="ObjectDataSourcePtsDetail" runat="server" OnSelecting="ObjectDataSourcePtsDetail_Selecting" />
        <asp:Button ID="But_ExportSelect" runat="server" Text="导出所选" OnClick="But_ExportSelect_Click" />
        <asp:Button ID="Btn_ExportAll" runat="server" Text="导出全部" OnClick="Btn_ExportAll_Click" />
    </form>
</body>
</html>
