<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Evaluation_Search_SearchPlate" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="评价量表" %>
<%@ Register Src="~/Admin/Evaluation/Controls/PlateList.ascx" TagName="PlateList" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        评价对象 <asp:DropDownList ID="ddlObjType" runat="server" />
        状态 <asp:DropDownList ID="ddlStatus" runat="server">
            <asp:ListItem Value="-1" Text="全部" />
            <asp:ListItem Value="1" Text="启用" />
            <asp:ListItem Value="0" Text="停用" />
        </asp:DropDownList>
        量表名称 <asp:TextBox ID="txtPlateName" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        <asp:HyperLink ID="hlk_Add" runat="server" Text="新增评价量表" NavigateUrl="~/Admin/Evaluation/edit/PlateInfo.aspx?PlateID=0" />
    </div>
    <uc1:PlateList ID="PlateList1" runat="server" />
</asp:Content>
