<%@ Page Language="C#" AutoEventWireup="true" Inherits="Address_CategoryInfo" %>
<%@ Register Src="~/StudentCenter/Controls/adsLargeLocation.ascx" TagName="adsLargeLocation" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>联系组</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%= ModeTitle %></h3>
        <asp:FormView ID="CateGoryFormView" runat="server" DataSourceID="ObjectDataSource1" DataKeyNames="CateGoryID" OnItemInserting="CateGoryFormView_ItemInserting" OnItemUpdating="CateGoryFormView_ItemUpdating" OnItemUpdated="CateGoryFormView_ItemUpdated" OnItemInserted="CateGoryFormView_ItemInserted">
            <ItemTemplate>
                组名：<%# Eval("CateGoryName") %>
            </ItemTemplate>
            <EditItemTemplate>
                组名：<asp:TextBox ID="CateGoryNameTextBox" runat="server" Text='<%# Bind("CateGoryName") %>' />
                <asp:HiddenField ID="AllListHiddenField" runat="server" />
                <asp:HiddenField ID="ExistListHiddenField" runat="server" />
            </EditItemTemplate>
            <InsertItemTemplate>
                组名：<asp:TextBox ID="CateGoryNameTextBox" runat="server" />
                <asp:HiddenField ID="AllListHiddenField" runat="server" />
                <asp:HiddenField ID="ExistListHiddenField" runat="server" />
            </InsertItemTemplate>
        </asp:FormView>
        <asp:Button ID="OkButton" runat="server" Text="确定" OnClick="OkButton_Click" />
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Address.AddressLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Address.Address_CateGory"
            SelectMethod="Address_CateGory_GetByCateGoryID" InsertMethod="Address_CateGory_Create" UpdateMethod="Address_CateGory_Update" OnInserted="ObjectDataSource1_Inserted" OnUpdated="ObjectDataSource1_Updated">
            <SelectParameters>
                <asp:QueryStringParameter Name="cateGoryID" QueryStringField="CateGoryID" Type="Int32" DefaultValue="0" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <uc1:adsLargeLocation ID="AdsLargeLocation1" runat="server" />
    </form>
</body>
</html>
