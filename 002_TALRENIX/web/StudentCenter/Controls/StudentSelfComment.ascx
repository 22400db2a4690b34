<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentSelfComment" %>
<p><asp:Label ID="lblTitle" runat="server" /></p>
<h4>家庭成员</h4>
<asp:ObjectDataSource ID="ObjectDataSourceFamilyDetail" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentFamilyLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Teaching.StudentFamily"
    SelectMethod="GetStudentFamilyData" InsertMethod="OperateStudentFamilyData" UpdateMethod="OperateStudentFamilyData"
    OnSelecting="ObjectDataSourceFamilyList_Selecting" OnInserting="ObjectDataSourceFamilyDetail_Inserting" OnUpdating="ObjectDataSourceFamilyDetail_Updating" OnInserted="ObjectDataSourceFamilyDetail_Inserted" OnUpdated="ObjectDataSourceFamilyDetail_Updated">
    <SelectParameters>
        <asp:Parameter Name="l_sStudentCode" Type="String" />
    </SelectParameters>
</asp:ObjectDataSource>
<asp:GridView ID="gvFamily" runat="server" DataSourceID="ObjectDataSourceFamilyDetail" DataKeyNames="FamilyNumberId,StudentCode" AutoGenerateColumns="false" OnRowCommand="gvFamily_RowCommand">
    <Columns>
        <asp:TemplateField HeaderText="姓名">
            <ItemTemplate><%# Eval("Name") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="TextBoxName" runat="server" Text='<%# Bind("Name") %>' /></EditItemTemplate>
            <FooterTemplate><asp:TextBox ID="txtName" runat="server" /></FooterTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="与本人关系">
            <ItemTemplate><%# Eval("RelationsSelf") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="TextBoxRelationsSelf" runat="server" Text='<%# Bind("RelationsSelf") %>' /></EditItemTemplate>
            <FooterTemplate><asp:TextBox ID="txtRelationsSelf" runat="server" /></FooterTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="工作单位">
            <ItemTemplate><%# Eval("WorksUnit") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="TextBoxWorksUnit" runat="server" Text='<%# Bind("WorksUnit") %>' /></EditItemTemplate>
            <FooterTemplate><asp:TextBox ID="txtWorksUnit" runat="server" /></FooterTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="联系电话">
            <ItemTemplate><%# Eval("PhoneLinkNo") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="TextBoxPhoneLinkNo" runat="server" Text='<%# Bind("PhoneLinkNo") %>' /></EditItemTemplate>
            <FooterTemplate><asp:TextBox ID="txtPhoneLinkNo" runat="server" /></FooterTemplate>
        </asp:TemplateField>
        <asp:CommandField ShowEditButton="true" />
    </Columns>
</asp:GridView>
<asp:Button ID="btnNewFamily" runat="server" Text="新增家庭成员" OnClick="btnNewFamily_Click" />
<asp:Button ID="btnAddFamily" runat="server" Text="保存" OnClick="btnAddFamily_Click" />
<asp:Button ID="btnCancelFamily" runat="server" Text="取消" OnClick="btnCancelFamily_Click" />
<h4>个人简历</h4>
<asp:ObjectDataSource ID="ObjectDataSourceResumeDetail" runat="server" TypeName="TALRENIX.LMS.DataAccess.Oracle.StudentGraduate.StudentResumeDataAccess" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Teaching.StudentResume"
    SelectMethod="GetStudentResumeData" InsertMethod="OperateStudentResumeData" UpdateMethod="OperateStudentResumeData" DeleteMethod="DeleteStudentResumeData"
    OnSelecting="ObjectDataSourceResumeList_Selecting" OnSelected="ObjectDataSourceResumeList_Selected" OnInserting="ObjectDataSourceResumeDetail_Inserting" OnUpdating="ObjectDataSourceResumeDetail_Updating" OnInserted="ObjectDataSourceResumeDetail_Inserted" OnUpdated="ObjectDataSourceResumeDetail_Updated" OnDeleted="ObjectDataSourceResumeDetail_Deleted">
    <SelectParameters>
        <asp:Parameter Name="l_sStudentCode" Type="String" />
    </SelectParameters>
</asp:ObjectDataSource>
<asp:GridView ID="gvResume" runat="server" DataSourceID="ObjectDataSourceResumeDetail" DataKeyNames="ResumeId,StudentCode" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField HeaderText="起止日期">
            <ItemTemplate><%# Eval("StartDate", "{0:yyyy-MM-dd}") %> 至 <%# Eval("EndDate", "{0:yyyy-MM-dd}") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="TextBoxStartDate" runat="server" Text='<%# Bind("StartDate", "{0:yyyy-MM-dd}") %>' /> 至 <asp:TextBox ID="TextBoxEndDate" runat="server" Text='<%# Bind("EndDate", "{0:yyyy-MM-dd}") %>' /></EditItemTemplate>
            <FooterTemplate><asp:TextBox ID="txtStartDate" runat="server" /> 至 <asp:TextBox ID="txtEndDate" runat="server" /></FooterTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="学习或工作单位">
            <ItemTemplate><%# Eval("WorkResume") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="TextBoxWorkResume" runat="server" Text='<%# Bind("WorkResume") %>' /></EditItemTemplate>
            <FooterTemplate><asp:TextBox ID="txtWorkResume" runat="server" /></FooterTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="职务">
            <ItemTemplate><%# Eval("Duty") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="TextBoxDuty" runat="server" Text='<%# Bind("Duty") %>' /></EditItemTemplate>
            <FooterTemplate><asp:TextBox ID="txtDuty" runat="server" /></FooterTemplate>
        </asp:TemplateField>
        <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
<asp:Button ID="btnNewResume" runat="server" Text="新增简历" OnClick="btnNewResume_Click" />
<asp:Button ID="btnAddResume" runat="server" Text="保存" OnClick="btnAddResume_Click" />
<asp:Button ID="btnCancelResume" runat="server" Text="取消" OnClick="btnCancelResume_Click" />
<h4>自我鉴定</h4>
<asp:TextBox ID="txtSelfCommand" runat="server" TextMode="MultiLine" Rows="8" Columns="80" />
<asp:Button ID="ButtonSelfCommandSave" runat="server" Text="保存自我鉴定" OnClick="ButtonSelfCommandSave_Click" />
