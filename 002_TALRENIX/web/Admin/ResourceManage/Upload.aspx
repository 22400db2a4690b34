<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_ResourceManage_Upload" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="上传资源" %>
<%@ Register Src="~/Admin/ResourceManage/Controls/DropDownControl.ascx" TagName="DropDownControl" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/ResourceManage/Controls/InheritDropDownControl.ascx" TagName="InheritDropDownControl" TagPrefix="uc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>
        <asp:RadioButton ID="rbtMy" runat="server" GroupName="ResourceSource" Text="我的文件夹" Checked="true" AutoPostBack="true" OnCheckedChanged="rbtMy_CheckedChanged" />
        <uc1:DropDownControl ID="DropDownControl1" runat="server" />
        <asp:RadioButton ID="rbtInherit" runat="server" GroupName="ResourceSource" Text="继承的文件夹" AutoPostBack="true" OnCheckedChanged="rbtInherit_CheckedChanged" />
        <uc1:InheritDropDownControl ID="InheritDropDownControl1" runat="server" />
    </p>
    <p><asp:FileUpload ID="ful_File1" runat="server" /><asp:RegularExpressionValidator ID="rev_FileName1" runat="server" ControlToValidate="ful_File1" Text="文件类型不允许" /></p>
    <p><asp:FileUpload ID="ful_File2" runat="server" /><asp:RegularExpressionValidator ID="rev_FileName2" runat="server" ControlToValidate="ful_File2" Text="文件类型不允许" /></p>
    <p><asp:FileUpload ID="ful_File3" runat="server" /><asp:RegularExpressionValidator ID="rev_FileName3" runat="server" ControlToValidate="ful_File3" Text="文件类型不允许" /></p>
    <p><asp:FileUpload ID="ful_File4" runat="server" /><asp:RegularExpressionValidator ID="rev_FileName4" runat="server" ControlToValidate="ful_File4" Text="文件类型不允许" /></p>
    <p><asp:FileUpload ID="ful_File5" runat="server" /><asp:RegularExpressionValidator ID="rev_FileName5" runat="server" ControlToValidate="ful_File5" Text="文件类型不允许" /></p>
    <p><asp:CheckBox ID="cbIsCoerce" runat="server" Text="覆盖同名文件" /></p>
    <asp:Button ID="btn_UpLoad" runat="server" Text="上传" OnClick="btn_UpLoad_Click" />
</asp:Content>
