<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_PostDelete" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="删除文章" %>
<%@ Register Src="~/CMS/Post.ascx" TagName="Post" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/CMS/Post/PostPublishCatalog.ascx" TagName="PostPublishCatalog" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:Post ID="Post1" runat="server" />
    发布栏目 <uc1:PostPublishCatalog ID="PostPublishCatalog1" runat="server" />
    意见 <asp:TextBox ID="Remark" runat="server" ReadOnly="true" TextMode="MultiLine" />
    <asp:Button ID="btnDelete" runat="server" Text="删除" Enabled="false" OnClick="btnDelete_Click" OnClientClick="return confirm('确定删除该文章吗？');" />
</asp:Content>
