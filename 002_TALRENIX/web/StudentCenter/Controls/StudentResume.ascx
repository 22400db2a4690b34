<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentResume" %>
<asp:ObjectDataSource ID="ObjectDataSourceResumeList" runat="server" TypeName="TALRENIX.LMS.DataAccess.Oracle.StudentGraduate.StudentResumeDataAccess" SelectMethod="GetStudentResumeData" OnSelecting="ObjectDataSourceResumeList_Selecting">
    <SelectParameters>
        <asp:Parameter Name="l_sStudentCode" Type="String" />
    </SelectParameters>
</asp:ObjectDataSource>
<asp:GridView ID="gvResume" runat="server" DataSourceID="ObjectDataSourceResumeList" DataKeyNames="ResumeId" AutoGenerateColumns="false" OnDataBound="gvResume_DataBound">
    <Columns>
        <asp:BoundField DataField="StartDate" HeaderText="开始日期" DataFormatString="{0:yyyy-MM-dd}" />
        <asp:BoundField DataField="EndDate" HeaderText="结束日期" DataFormatString="{0:yyyy-MM-dd}" />
        <asp:BoundField DataField="WorkResume" HeaderText="学习或工作单位" />
        <asp:BoundField DataField="Duty" HeaderText="职务" />
        <asp:CommandField ShowSelectButton="true" SelectText="查看" />
    </Columns>
</asp:GridView>
<asp:ObjectDataSource ID="ObjectDataSourceResumeDetail" runat="server" TypeName="TALRENIX.LMS.DataAccess.Oracle.StudentGraduate.StudentResumeDataAccess" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Teaching.StudentResume"
    SelectMethod="GetStudentResumeDetailData" InsertMethod="OperateStudentResumeData" UpdateMethod="OperateStudentResumeData" DeleteMethod="DeleteStudentResumeData"
    OnInserting="ObjectDataSourceResumeDetail_Inserting" OnUpdating="ObjectDataSourceResumeDetail_Updating" OnInserted="ObjectDataSourceResumeDetail_Inserted" OnUpdated="ObjectDataSourceResumeDetail_Updated" OnDeleted="ObjectDataSourceResumeDetail_Deleted">
    <SelectParameters>
        <asp:ControlParameter Name="l_iResumeID" ControlID="gvResume" PropertyName="SelectedValue" Type="Int32" />
    </SelectParameters>
</asp:ObjectDataSource>
<asp:DetailsView ID="DetailsViewResumeDetail" runat="server" DataSourceID="ObjectDataSourceResumeDetail" DataKeyNames="ResumeId,StudentCode" AutoGenerateRows="false">
    <Fields>
        <asp:BoundField DataField="StartDate" HeaderText="开始日期" DataFormatString="{0:yyyy-MM-dd}" ApplyFormatInEditMode="true" />
        <asp:BoundField DataField="EndDate" HeaderText="结束日期" DataFormatString="{0:yyyy-MM-dd}" ApplyFormatInEditMode="true" />
        <asp:BoundField DataField="WorkResume" HeaderText="学习或工作单位" />
        <asp:BoundField DataField="Duty" HeaderText="职务" />
        <asp:CommandField ShowInsertButton="true" ShowEditButton="true" ShowDeleteButton="true" />
    </Fields>
</asp:DetailsView>
