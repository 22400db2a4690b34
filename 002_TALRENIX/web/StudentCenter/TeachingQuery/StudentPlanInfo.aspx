<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_StudentPlanInfo" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:FormView ID="FormViewCredit" runat="server">
        <ItemTemplate>
            毕业要求：<asp:Label ID="requestplan" runat="server" /><br />
            应修学分：<asp:Label ID="needrequest" runat="server" /><br />
            已修学分：<asp:Label ID="haverequest" runat="server" /><br />
            专业选修：<asp:Label ID="spexxrequest" runat="server" /><br />
            公共选修：<asp:Label ID="publicxxrequest" runat="server" />
        </ItemTemplate>
    </asp:FormView>
    <asp:Label ID="lblTPlanRemark" runat="server" />
    <asp:GridView ID="GridViewCourse" runat="server" ShowFooter="true" OnRowDataBound="GridViewCourse_RowDataBound" />
    <asp:Label ID="LabelSequence" runat="server" />
</asp:Content>
