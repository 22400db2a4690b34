<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_HwList" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<%@ Register Src="~/TeacherCenter/OfflineHw/UCHwList2.ascx" TagName="UCHwList2" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:UCHwList2 ID="UCHwList21" runat="server" />
</asp:Content>
