<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Evaluation_Edit_PlateInfo" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="评价量表" %>
<%@ Register Src="~/Admin/Evaluation/Controls/PlateBaseInfo.ascx" TagName="PlateBaseInfo" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:PlateBaseInfo ID="PlateBaseInfo1" runat="server" />
</asp:Content>
