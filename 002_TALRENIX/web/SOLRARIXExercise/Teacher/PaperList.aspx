<%@ Page Language="C#" AutoEventWireup="true" Inherits="Teacher_PaperList" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ObjectDataSource ID="ds_PaperList" runat="server" />
    <asp:GridView ID="gv_PaperList" runat="server" />
    <asp:Button ID="btn_Back" runat="server" OnClick="btn_Back_Click" />
</asp:Content>
