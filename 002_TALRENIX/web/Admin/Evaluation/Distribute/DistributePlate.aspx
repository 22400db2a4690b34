<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Evaluation_Distribute_DistributePlate" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" %>
<%@ Register Src="~/Admin/Evaluation/Controls/DistributeList.ascx" TagName="DistributeList" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DropDownList ID="ddlUniversity" runat="server" OnSelectedIndexChanged="ddlUniversity_SelectedIndexChanged" AutoPostBack="true" />
    <asp:DropDownList ID="ddlCourse" runat="server" OnSelectedIndexChanged="ddlCourse_SelectedIndexChanged" AutoPostBack="true" />
    <asp:DropDownList ID="ddlCourseware" runat="server" />
    <asp:TextBox ID="BeginDate" runat="server" />
    <asp:TextBox ID="EndDate" runat="server" />
    <asp:Button ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
    <uc1:DistributeList ID="DistributeList1" runat="server" />
</asp:Content>
