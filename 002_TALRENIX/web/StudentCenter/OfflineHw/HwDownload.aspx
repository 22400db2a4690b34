<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OfflineHw_HwDownload" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>下载作业</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DetailsView ID="DetailsViewTb_e_OffLineJob" runat="server" AutoGenerateRows="false" DataSourceID="ObjectDataSourceTb_e_OffLineJob">
            <Fields>
                <asp:TemplateField HeaderText="课程">
                    <ItemTemplate><%# GetCourseName((int)Eval("CourseID")) %></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="JobName" HeaderText="作业名称" />
                <asp:BoundField DataField="JobDescription" HeaderText="作业说明" />
                <asp:BoundField DataField="BeginDate" HeaderText="开始时间" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:BoundField DataField="EndDate" HeaderText="截止时间" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:TemplateField HeaderText="作业文件">
                    <ItemTemplate>
                        <asp:LinkButton ID="lbJobFileName" runat="server" OnClick="lbJobFileName_Click" Text='<%# Eval("JobFileName") %>' CommandArgument='<%# Eval("JobID") + "," + Eval("JobFileName") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
        <asp:ObjectDataSource ID="ObjectDataSourceTb_e_OffLineJob" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OfflineHw.Tb_e_OffLineJobLogic" SelectMethod="GetById" OnSelected="ObjectDataSourceTb_e_OffLineJob_Selected">
            <SelectParameters>
                <asp:QueryStringParameter Name="jobID" QueryStringField="JobID" Type="Int32" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
