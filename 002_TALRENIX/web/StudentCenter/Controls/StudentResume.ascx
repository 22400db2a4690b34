<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentResume" %>
<asp:ObjectDataSource ID="ObjectDataSourceResumeList" runat="server" OnSelecting="ObjectDataSourceResumeList_Selecting" />
<asp:GridView ID="gvResume" runat="server" OnDataBound="gvResume_DataBound" />
<asp:ObjectDataSource ID="ObjectDataSourceResumeDetail" runat="server" OnInserting="ObjectDataSourceResumeDetail_Inserting" OnUpdating="ObjectDataSourceResumeDetail_Updating" OnInserted="ObjectDataSourceResumeDetail_Inserted" OnUpdated="ObjectDataSourceResumeDetail_Updated" OnDeleted="ObjectDataSourceResumeDetail_Deleted" />
<asp:DetailsView ID="DetailsViewResumeDetail" runat="server" />
