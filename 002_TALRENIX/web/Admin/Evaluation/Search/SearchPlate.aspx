<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Evaluation_Search_SearchPlate" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" %>
<%@ Register Src="~/Admin/Evaluation/Controls/PlateList.ascx" TagName="PlateList" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DropDownList ID="ddlObjType" runat="server" />
    <asp:DropDownList ID="ddlStatus" runat="server" />
    <asp:TextBox ID="txtPlateName" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:HyperLink ID="hlk_Add" runat="server" />
    <uc1:PlateList ID="PlateList1" runat="server" />
</asp:Content>
