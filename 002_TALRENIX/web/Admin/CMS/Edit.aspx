<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_PostInfo" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="文章编辑" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="cc1" %>
<%@ Register Src="~/Admin/CMS/Post/PostPublishCatalog.ascx" TagName="PostPublishCatalog" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>标题</td><td><asp:TextBox ID="PostTitle" runat="server" /></td></tr>
        <tr><td>摘要</td><td><asp:TextBox ID="txtSummary" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td>排序</td><td><asp:TextBox ID="txtOrder" runat="server" Text="0" />
            <asp:RegularExpressionValidator ID="req1" runat="server" ControlToValidate="txtOrder" ValidationExpression="^-?\d+$" ErrorMessage="排序只能是整数" /></td></tr>
        <tr><td>类型</td><td><asp:DropDownList ID="ddlPostType" runat="server" /></td></tr>
        <tr><td>图片</td><td><asp:TextBox ID="txtImageUrl" runat="server" />
            <asp:HyperLink ID="hyImageUrl" runat="server" Visible="false" Target="_blank"><asp:Image ID="imgImageUrl" runat="server" Width="80" /></asp:HyperLink>
            <asp:FileUpload ID="fileImageUrl" runat="server" />
            <asp:RegularExpressionValidator ID="rev_FileName1" runat="server" ControlToValidate="fileImageUrl" ErrorMessage="只能上传图片文件" /></td></tr>
        <tr><td>有效时间</td><td><asp:TextBox ID="BeginTime" runat="server" /> 至 <asp:TextBox ID="EndTime" runat="server" /></td></tr>
        <tr><td>内容</td><td><cc1:FCKeditor ID="Editor1" runat="server" /></td></tr>
        <tr><td>同时发布到</td><td><uc1:PostPublishCatalog ID="PostPublishCatalog1" runat="server" /></td></tr>
        <tr><td>意见</td><td><asp:Literal ID="Remark" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
    <asp:Button ID="btnSubmit" runat="server" Text="提交审核" OnClick="btnSubmit_Click" />
</asp:Content>
