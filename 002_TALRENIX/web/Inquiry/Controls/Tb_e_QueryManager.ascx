<%@ Control Language="C#" AutoEventWireup="true" Inherits="Inquiry_Controls_Tb_e_QueryManager" %>
<div id="divList" runat="server">
    <asp:Button ID="ImageButtonAdd" runat="server" Text="增加调查问卷" OnClick="ImageButtonAdd_Click" />
    <asp:GridView ID="GridViewTb_e_Query" runat="server" DataSourceID="ObjectDataSourceTb_e_Query" DataKeyNames="QueryID" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnRowCommand="GridViewTb_e_Query_RowCommand" OnRowDataBound="GridViewTb_e_Query_RowDataBound" OnPageIndexChanging="GridViewCmsCategory_PageIndexChanging">
        <Columns>
            <asp:BoundField HeaderText="序号" />
            <asp:HyperLinkField HeaderText="问卷名称" DataTextField="QueryName" Target="_blank" />
            <asp:BoundField HeaderText="开始时间" DataField="BeginTime" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
            <asp:BoundField HeaderText="结束时间" DataField="EndTime" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
            <asp:TemplateField HeaderText="发布">
                <ItemTemplate><asp:HyperLink ID="lkEdit" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:LinkButton ID="LinkButtonView" runat="server" CommandName="View" CommandArgument='<%# Eval("QueryID") %>' Text="管理" />
                    <asp:LinkButton ID="LinkButtonModify" runat="server" CommandName="Modify" CommandArgument='<%# Eval("QueryID") %>' Text="修改" />
                    <asp:LinkButton ID="LinkButtonRemove" runat="server" CommandName="Remove" CommandArgument='<%# Eval("QueryID") %>' Text="删除" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
        <PagerTemplate>
            <asp:LinkButton ID="LinkButtonPrev" runat="server" CommandName="Page" CommandArgument="Prev" Text="上一页" />
            <asp:LinkButton ID="LinkButtonNext" runat="server" CommandName="Page" CommandArgument="Next" Text="下一页" />
            <asp:TextBox ID="PageGoIndexTb_e_Query" runat="server" Columns="3" />
            <asp:LinkButton ID="LinkButtonGo" runat="server" CommandName="Page" CommandArgument="0" Text="转到" />
        </PagerTemplate>
    </asp:GridView>
</div>
<div id="divDetail" runat="server">
    <asp:DetailsView ID="DetailsViewTb_e_Query" runat="server" DataSourceID="ObjectDataSourceTb_e_QueryDetail" DataKeyNames="QueryID" AutoGenerateRows="false">
        <Fields>
            <asp:TemplateField HeaderText="问卷名称">
                <ItemTemplate><%# Eval("QueryName") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxQueryName" runat="server" Columns="60" Text='<%# Bind("QueryName") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxQueryName" runat="server" Columns="60" Text='<%# Bind("QueryName") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="问卷头">
                <ItemTemplate><%# Eval("Header") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxHeader" runat="server" Columns="60" TextMode="MultiLine" Rows="4" Text='<%# Bind("Header") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxHeader" runat="server" Columns="60" TextMode="MultiLine" Rows="4" Text='<%# Bind("Header") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="问卷尾">
                <ItemTemplate><%# Eval("Footer") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxFooter" runat="server" Columns="60" TextMode="MultiLine" Rows="4" Text='<%# Bind("Footer") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxFooter" runat="server" Columns="60" TextMode="MultiLine" Rows="4" Text='<%# Bind("Footer") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="题号前缀">
                <ItemTemplate><%# Eval("TitlePrefix") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxTitlePrefix" runat="server" Columns="10" Text='<%# Bind("TitlePrefix") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxTitlePrefix" runat="server" Columns="10" Text='<%# Bind("TitlePrefix") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="开始时间">
                <ItemTemplate><%# Eval("BeginTime", "{0:yyyy-MM-dd HH:mm}") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxBeginTime" runat="server" Text='<%# Bind("BeginTime", "{0:yyyy-MM-dd HH:mm:ss}") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxBeginTime" runat="server" Text='<%# Bind("BeginTime", "{0:yyyy-MM-dd HH:mm:ss}") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="结束时间">
                <ItemTemplate><%# Eval("EndTime", "{0:yyyy-MM-dd HH:mm}") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxEndTime" runat="server" Text='<%# Bind("EndTime", "{0:yyyy-MM-dd HH:mm:ss}") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxEndTime" runat="server" Text='<%# Bind("EndTime", "{0:yyyy-MM-dd HH:mm:ss}") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="题号连续编排">
                <ItemTemplate><%# Eval("IsTitleNoSort") %></ItemTemplate>
                <EditItemTemplate><asp:RadioButtonList ID="rblIsTitleNoSort" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" SelectedValue='<%# Bind("IsTitleNoSort") %>'><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></EditItemTemplate>
                <InsertItemTemplate><asp:RadioButtonList ID="rblIsTitleNoSort" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1" Selected="True">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="显示分类">
                <ItemTemplate><%# Eval("IsDisplayColumn") %></ItemTemplate>
                <EditItemTemplate><asp:RadioButtonList ID="rblIsDisplayColumn" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" SelectedValue='<%# Bind("IsDisplayColumn") %>'><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></EditItemTemplate>
                <InsertItemTemplate><asp:RadioButtonList ID="rblIsDisplayColumn" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1" Selected="True">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="状态">
                <ItemTemplate><%# Eval("Status") %></ItemTemplate>
                <EditItemTemplate><asp:RadioButtonList ID="rblStatus" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" SelectedValue='<%# Bind("Status") %>'><asp:ListItem Value="1">启用</asp:ListItem><asp:ListItem Value="0">停用</asp:ListItem></asp:RadioButtonList></EditItemTemplate>
                <InsertItemTemplate><asp:RadioButtonList ID="rblStatus" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1" Selected="True">启用</asp:ListItem><asp:ListItem Value="0">停用</asp:ListItem></asp:RadioButtonList></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="全部答完才能提交">
                <ItemTemplate><%# Eval("IsAllSave") %></ItemTemplate>
                <EditItemTemplate><asp:RadioButtonList ID="rblIsAllSave" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" SelectedValue='<%# Bind("IsAllSave") %>'><asp:ListItem Value="0">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem></asp:RadioButtonList></EditItemTemplate>
                <InsertItemTemplate><asp:RadioButtonList ID="rblIsAllSave" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0" Selected="True">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem></asp:RadioButtonList></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="允许重复参加">
                <ItemTemplate><%# Eval("IsRepeat") %></ItemTemplate>
                <EditItemTemplate><asp:RadioButtonList ID="rblIsRepeat" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" SelectedValue='<%# Bind("IsRepeat") %>'><asp:ListItem Value="0">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem></asp:RadioButtonList></EditItemTemplate>
                <InsertItemTemplate><asp:RadioButtonList ID="rblIsRepeat" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="0" Selected="True">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem></asp:RadioButtonList></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="提交后显示结果">
                <ItemTemplate><%# Eval("IsDisplayResult") %></ItemTemplate>
                <EditItemTemplate><asp:RadioButtonList ID="rblIsDisplayResult" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" SelectedValue='<%# Bind("IsDisplayResult") %>'><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></EditItemTemplate>
                <InsertItemTemplate><asp:RadioButtonList ID="rblIsDisplayResult" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1" Selected="True">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" ForeColor="Red" Text="确定要删除吗？" />
                    <asp:Button ID="ImageButtonInsertOk" runat="server" CommandName="Insert" Text="增加" />
                    <asp:Button ID="ImageButtonUpdateOk" runat="server" CommandName="Update" Text="保存" />
                    <asp:Button ID="ImageButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" CausesValidation="false" />
                    <asp:Button ID="ImageButtonReturn" runat="server" Text="返回" CausesValidation="false" />
                </ItemTemplate>
                <EditItemTemplate>
                    <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" ForeColor="Red" Text="确定要删除吗？" />
                    <asp:Button ID="ImageButtonInsertOk" runat="server" CommandName="Insert" Text="增加" />
                    <asp:Button ID="ImageButtonUpdateOk" runat="server" CommandName="Update" Text="保存" />
                    <asp:Button ID="ImageButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" CausesValidation="false" />
                    <asp:Button ID="ImageButtonReturn" runat="server" Text="返回" CausesValidation="false" />
                    <asp:HiddenField ID="HiddenFieldLocation" runat="server" Value='<%# Bind("Location") %>' />
                    <asp:HiddenField ID="HiddenFieldQueryMoney" runat="server" Value='<%# Bind("QueryMoney") %>' />
                    <asp:HiddenField ID="HiddenFieldIsDelete" runat="server" Value='<%# Bind("IsDelete") %>' />
                    <asp:HiddenField ID="HiddenFieldCreateTime" runat="server" Value='<%# Bind("CreateTime") %>' />
                    <asp:HiddenField ID="HiddenFieldCreateMan" runat="server" Value='<%# Bind("CreateMan") %>' />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" ForeColor="Red" Text="确定要删除吗？" />
                    <asp:Button ID="ImageButtonInsertOk" runat="server" CommandName="Insert" Text="增加" />
                    <asp:Button ID="ImageButtonUpdateOk" runat="server" CommandName="Update" Text="保存" />
                    <asp:Button ID="ImageButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" CausesValidation="false" />
                    <asp:Button ID="ImageButtonReturn" runat="server" Text="返回" CausesValidation="false" />
                </InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
</div>
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_Query" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Inquiry.Tb_e_QueryLogic" SelectMethod="GetPagedList" OnSelecting="ObjectDataSourceTb_e_Query_Selecting">
    <SelectParameters>
        <asp:Parameter Name="startRowIndex" Type="Int32" DefaultValue="0" />
        <asp:Parameter Name="maximumRows" Type="Int32" DefaultValue="2147483647" />
        <asp:Parameter Name="sortExpression" Type="String" DefaultValue=" [QueryID] DESC " />
        <asp:Parameter Name="criteria" Type="String" />
    </SelectParameters>
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_QueryDetail" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Inquiry.Tb_e_QueryLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Inquiry.Tb_e_Query"
    SelectMethod="GetById" InsertMethod="Add" UpdateMethod="Save" DeleteMethod="Remove"
    OnSelecting="ObjectDataSourceTb_e_QueryDetail_Selecting" OnInserting="ObjectDataSourceTb_e_Query_Inserting"
    OnInserted="ObjectDataSourceTb_e_Query_Inserted" OnUpdated="ObjectDataSourceTb_e_Query_Updated" OnDeleted="ObjectDataSourceTb_e_Query_Deleted">
    <SelectParameters>
        <asp:Parameter Name="QueryID" Type="Int32" />
    </SelectParameters>
</asp:ObjectDataSource>
