<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentFamily" %>
<asp:ObjectDataSource ID="ObjectDataSourceFamilyList" runat="server" OnSelecting="ObjectDataSourceFamilyList_Selecting" />
<asp:GridView ID="gvFamily" runat="server" OnDataBound="gvFamily_DataBound" />
<asp:ObjectDataSource ID="ObjectDataSourceFamilyDetail" runat="server" OnInserting="ObjectDataSourceFamilyDetail_Inserting" OnUpdating="ObjectDataSourceFamilyDetail_Updating" OnInserted="ObjectDataSourceFamilyDetail_Inserted" OnUpdated="ObjectDataSourceFamilyDetail_Updated" OnDeleted="ObjectDataSourceFamilyDetail_Deleted" />
<asp:DetailsView ID="DetailsViewFamilyDetail" runat="server" />
