<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineJob_HwCourseChoose" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<%@ Register Src="~/TeacherCenter/OfflineJob/Controls/CourseListAll.ascx" TagName="CourseListAll" TagPrefix="uc1" %>
<%@ Register Src="~/TeacherCenter/OfflineJob/Controls/HwCourseList.ascx" TagName="HwCourseList" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Literal ID="LiteralOfflineJobName" runat="server" />
    <uc1:CourseListAll ID="CourseListAll1" runat="server" />
    <asp:Button ID="btn_Add" runat="server" Text="添加" OnClick="btn_Add_Click" />
    <asp:Button ID="btn_Del" runat="server" Text="移除" OnClick="btn_Del_Click" />
    <uc1:HwCourseList ID="HwCourseList1" runat="server" />
    <asp:LinkButton ID="btn_Back" runat="server" Text="返回" OnClick="btn_Back_Click" />
</asp:Content>
