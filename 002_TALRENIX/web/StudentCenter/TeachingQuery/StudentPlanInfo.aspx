<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_StudentPlanInfo" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:FormView ID="FormViewCredit" runat="server">
        <ItemTemplate>
            <asp:Label ID="requestplan" runat="server" />
            <asp:Label ID="needrequest" runat="server" />
            <asp:Label ID="haverequest" runat="server" />
            <asp:Label ID="spexxrequest" runat="server" />
            <asp:Label ID="publicxxrequest" runat="server" />
        </ItemTemplate>
    </asp:FormView>
    <asp:Label ID="lblTPlanRemark" runat="server" />
    <asp:GridView ID="GridViewCourse" runat="server" OnRowDataBound="GridViewCourse_RowDataBound" />
    <asp:Label ID="LabelSequence" runat="server" />
</asp:Content>
