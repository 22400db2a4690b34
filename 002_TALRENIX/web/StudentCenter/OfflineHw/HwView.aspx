<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OfflineHw_HwView" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>查看作业</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DetailsView ID="DetailsViewTb_r_StudentJobRecord" runat="server" AutoGenerateRows="false" DataSourceID="ObjectDataSourceTb_r_StudentJobRecord">
            <Fields>
                <asp:TemplateField HeaderText="作业名称">
                    <ItemTemplate><%# GetHomeworkName((int)Eval("JobID")) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="上交的作业">
                    <ItemTemplate>
                        <asp:LinkButton ID="lbUploadFileName" runat="server" OnClick="lbUploadFileName_Click" Text='<%# Eval("UploadFileName") %>' CommandArgument='<%# Eval("JobID") + "," + Eval("UploadFileName") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="UploadTime" HeaderText="上交时间" />
                <asp:BoundField DataField="Score" HeaderText="成绩" />
                <asp:BoundField DataField="Evaluation" HeaderText="评语" />
                <asp:TemplateField HeaderText="批改后的作业">
                    <ItemTemplate>
                        <asp:LinkButton ID="lbMarkFileName" runat="server" OnClick="lbMarkFileName_Click" Text='<%# Eval("MarkFileName") %>' CommandArgument='<%# Eval("JobID") + "," + Eval("MarkFileName") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
        <asp:ObjectDataSource ID="ObjectDataSourceTb_r_StudentJobRecord" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OfflineHw.Tb_r_StudentJobRecordLogic" SelectMethod="GetById" OnSelected="ObjectDataSourceTb_r_StudentJobRecord_Selected">
            <SelectParameters>
                <asp:QueryStringParameter Name="studentJobID" QueryStringField="StudentJobID" Type="Int32" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
