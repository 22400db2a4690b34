<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_Mark" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<%@ Register Src="~/TeacherCenter/OfflineHw/UCHwScoreRank.ascx" TagName="UCHwScoreRank" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ObjectDataSource ID="ObjectDataSourceTb_e_OffLineJob" runat="server" OnSelected="ObjectDataSourceTb_e_OffLineJob_Selected" />
    <asp:DetailsView ID="DetailsViewTb_e_OffLineJob" runat="server" />
    <asp:Label ID="LabelJobName" runat="server" />
    <asp:Label ID="LabelBeginDate" runat="server" />
    <asp:HyperLink ID="HyperLinkJobFileName" runat="server" />
    <asp:Label ID="LabelJobDescription" runat="server" />
    <asp:LinkButton ID="lbtnSpeciality" runat="server" />
    <asp:LinkButton ID="lbtnLCenter" runat="server" />
    <asp:MultiView ID="MultiView1" runat="server">
        <asp:View ID="View1" runat="server">
        </asp:View>
        <asp:View ID="View2" runat="server">
        </asp:View>
    </asp:MultiView>
    <uc1:UCHwScoreRank ID="UCHwScoreRank1" runat="server" />
    <asp:Button ID="ButtonNotify" runat="server" />
    <asp:Button ID="ButtonClose" runat="server" OnClick="ButtonClose_Click" />
    <asp:GridView ID="gw_Export" runat="server" OnRowDataBound="gw_Export_RowDataBound" />
</asp:Content>
