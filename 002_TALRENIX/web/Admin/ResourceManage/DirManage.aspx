<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_ResourceManage_DirManage" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="文件夹管理" %>
<%@ Register Src="~/Admin/ResourceManage/Controls/DropDownControl.ascx" TagName="DropDownControl" TagPrefix="uc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>文件夹：<uc1:DropDownControl ID="DropDownControl1" runat="server" /></p>
    <p>名称：<asp:TextBox ID="txt_DirectoryName" runat="server" /></p>
    <asp:Button ID="btn_Add" runat="server" Text="新建" OnClick="btn_Add_Click" />
    <asp:Button ID="btn_Edit" runat="server" Text="重命名" OnClick="btn_Edit_Click" />
    <asp:Button ID="btn_Delete" runat="server" Text="删除" OnClick="btn_Delete_Click" OnClientClick="return confirm('确认要删除？');" />
</asp:Content>
