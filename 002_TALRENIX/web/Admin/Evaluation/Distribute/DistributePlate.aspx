<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Evaluation_Distribute_DistributePlate" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="发布评价量表" %>
<%@ Register Src="~/Admin/Evaluation/Controls/DistributeList.ascx" TagName="DistributeList" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        院校 <asp:DropDownList ID="ddlUniversity" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUniversity_SelectedIndexChanged" />
        课程 <asp:DropDownList ID="ddlCourse" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCourse_SelectedIndexChanged" />
        课件 <asp:DropDownList ID="ddlCourseware" runat="server" />
    </div>
    <div>
        时间 <asp:TextBox ID="BeginDate" runat="server" /> 至 <asp:TextBox ID="EndDate" runat="server" />
        <asp:Button ID="btnAdd" runat="server" Text="发布" OnClick="btnAdd_Click" />
    </div>
    <uc1:DistributeList ID="DistributeList1" runat="server" />
</asp:Content>
