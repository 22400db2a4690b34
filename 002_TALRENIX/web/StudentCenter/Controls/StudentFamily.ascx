<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentFamily" %>
<asp:ObjectDataSource ID="ObjectDataSourceFamilyList" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentFamilyLogic" SelectMethod="GetStudentFamilyData" OnSelecting="ObjectDataSourceFamilyList_Selecting">
    <SelectParameters>
        <asp:Parameter Name="l_sStudentCode" Type="String" />
    </SelectParameters>
</asp:ObjectDataSource>
<asp:GridView ID="gvFamily" runat="server" DataSourceID="ObjectDataSourceFamilyList" DataKeyNames="FamilyNumberId" AutoGenerateColumns="false" OnDataBound="gvFamily_DataBound">
    <Columns>
        <asp:BoundField DataField="Name" HeaderText="姓名" />
        <asp:BoundField DataField="RelationsSelf" HeaderText="与本人关系" />
        <asp:BoundField DataField="WorksUnit" HeaderText="工作单位" />
        <asp:BoundField DataField="PhoneLinkNo" HeaderText="联系电话" />
        <asp:CommandField ShowSelectButton="true" SelectText="查看" />
    </Columns>
</asp:GridView>
<asp:ObjectDataSource ID="ObjectDataSourceFamilyDetail" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentFamilyLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Teaching.StudentFamily"
    SelectMethod="GetStudentFamilyDetailData" InsertMethod="OperateStudentFamilyData" UpdateMethod="OperateStudentFamilyData" DeleteMethod="DeleteStudentFamilyData"
    OnInserting="ObjectDataSourceFamilyDetail_Inserting" OnUpdating="ObjectDataSourceFamilyDetail_Updating" OnInserted="ObjectDataSourceFamilyDetail_Inserted" OnUpdated="ObjectDataSourceFamilyDetail_Updated" OnDeleted="ObjectDataSourceFamilyDetail_Deleted">
    <SelectParameters>
        <asp:ControlParameter Name="l_iFamilyNumberID" ControlID="gvFamily" PropertyName="SelectedValue" Type="Int32" />
    </SelectParameters>
</asp:ObjectDataSource>
<asp:DetailsView ID="DetailsViewFamilyDetail" runat="server" DataSourceID="ObjectDataSourceFamilyDetail" DataKeyNames="FamilyNumberId,StudentCode" AutoGenerateRows="false">
    <Fields>
        <asp:BoundField DataField="Name" HeaderText="姓名" />
        <asp:BoundField DataField="RelationsSelf" HeaderText="与本人关系" />
        <asp:BoundField DataField="WorksUnit" HeaderText="工作单位" />
        <asp:BoundField DataField="PhoneLinkNo" HeaderText="联系电话" />
        <asp:CommandField ShowInsertButton="true" ShowEditButton="true" ShowDeleteButton="true" />
    </Fields>
</asp:DetailsView>
