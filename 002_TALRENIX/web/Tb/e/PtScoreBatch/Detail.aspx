<%@ Page Language="C#" AutoEventWireup="true" Inherits="Tb_e_PtScoreBatch_Detail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>平时成绩批次</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DetailsView ID="DetailsViewTb_e_PtScoreBatch" runat="server" DataSourceID="ObjectDataSourceTb_e_PtScoreBatch" DataKeyNames="BatchID" AutoGenerateRows="false">
            <Fields>
                <asp:TemplateField HeaderText="批次名称">
                    <ItemTemplate><%# Eval("BatchName") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="TextBoxBatchName" runat="server" Text='<%# Bind("BatchName") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="TextBoxBatchName" runat="server" Text='<%# Bind("BatchName") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="开始时间">
                    <ItemTemplate><%# Eval("BeginDate", "{0:yyyy-MM-dd HH:mm:ss}") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="TextBoxBeginDate" runat="server" Text='<%# Bind("BeginDate", "{0:yyyy-MM-dd HH:mm:ss}") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="TextBoxBeginDate" runat="server" Text='<%# Bind("BeginDate", "{0:yyyy-MM-dd HH:mm:ss}") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="结束时间">
                    <ItemTemplate><%# Eval("EndDate", "{0:yyyy-MM-dd HH:mm:ss}") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="TextBoxEndDate" runat="server" Text='<%# Bind("EndDate", "{0:yyyy-MM-dd HH:mm:ss}") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="TextBoxEndDate" runat="server" Text='<%# Bind("EndDate", "{0:yyyy-MM-dd HH:mm:ss}") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="录入开始时间">
                    <ItemTemplate><%# Eval("PointScoreBeginDate", "{0:yyyy-MM-dd HH:mm:ss}") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="TextBoxPointScoreBeginDate" runat="server" Text='<%# Bind("PointScoreBeginDate", "{0:yyyy-MM-dd HH:mm:ss}") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="TextBoxPointScoreBeginDate" runat="server" Text='<%# Bind("PointScoreBeginDate", "{0:yyyy-MM-dd HH:mm:ss}") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="录入结束时间">
                    <ItemTemplate><%# Eval("PointScoreEndDate", "{0:yyyy-MM-dd HH:mm:ss}") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="TextBoxPointScoreEndDate" runat="server" Text='<%# Bind("PointScoreEndDate", "{0:yyyy-MM-dd HH:mm:ss}") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="TextBoxPointScoreEndDate" runat="server" Text='<%# Bind("PointScoreEndDate", "{0:yyyy-MM-dd HH:mm:ss}") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="状态">
                    <ItemTemplate><%# GetBatchStatusName((int)Eval("Status")) %></ItemTemplate>
                    <EditItemTemplate><%# GetBatchStatusName((int)Eval("Status")) %><asp:HiddenField ID="HiddenFieldStatus" runat="server" Value='<%# Bind("Status") %>' /><asp:HiddenField ID="HiddenFieldIsCurrent" runat="server" Value='<%# Bind("IsCurrent") %>' /><asp:HiddenField ID="HiddenFieldCreatorId" runat="server" Value='<%# Bind("CreatorId") %>' /><asp:HiddenField ID="HiddenFieldCreateTime" runat="server" Value='<%# Bind("CreateTime") %>' /></EditItemTemplate>
                    <InsertItemTemplate></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" ForeColor="Red" Text="确定要删除吗？" />
                        <asp:Button ID="ButtonInsertOk" runat="server" CommandName="Insert" Text="增加" Visible="false" />
                        <asp:Button ID="ButtonUpdateOk" runat="server" CommandName="Update" Text="保存" Visible="false" />
                        <asp:Button ID="ButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" Visible="false" />
                        <a href="BatchListAdmin.aspx">返回</a>
                    </ItemTemplate>
                    <EditItemTemplate>
                        <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" ForeColor="Red" Text="确定要删除吗？" />
                        <asp:Button ID="ButtonInsertOk" runat="server" CommandName="Insert" Text="增加" Visible="false" />
                        <asp:Button ID="ButtonUpdateOk" runat="server" CommandName="Update" Text="保存" Visible="false" />
                        <asp:Button ID="ButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" Visible="false" />
                        <a href="BatchListAdmin.aspx">返回</a>
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" ForeColor="Red" Text="确定要删除吗？" />
                        <asp:Button ID="ButtonInsertOk" runat="server" CommandName="Insert" Text="增加" Visible="false" />
                        <asp:Button ID="ButtonUpdateOk" runat="server" CommandName="Update" Text="保存" Visible="false" />
                        <asp:Button ID="ButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" Visible="false" />
                        <a href="BatchListAdmin.aspx">返回</a>
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
        <asp:ObjectDataSource ID="ObjectDataSourceTb_e_PtScoreBatch" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Pts.Tb_e_PtScoreBatchLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Pts.Tb_e_PtScoreBatch"
            SelectMethod="GetById" InsertMethod="Add" UpdateMethod="Save" DeleteMethod="Remove"
            OnInserted="ObjectDataSourceTb_e_PtScoreBatch_Inserted" OnUpdated="ObjectDataSourceTb_e_PtScoreBatch_Updated" OnDeleted="ObjectDataSourceTb_e_PtScoreBatch_Deleted" OnInserting="ObjectDataSourceTb_e_PtScoreBatch_Inserting" OnUpdating="ObjectDataSourceTb_e_PtScoreBatch_Updating">
            <SelectParameters>
                <asp:QueryStringParameter Name="batchID" QueryStringField="BatchID" Type="Int32" DefaultValue="0" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
