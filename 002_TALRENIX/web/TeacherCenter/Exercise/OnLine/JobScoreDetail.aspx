<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Exercise_OnLine_JobScoreDetail" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagPrefix="uc" TagName="PageSet" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="gw_HomeWork" runat="server" AutoGenerateColumns="false" OnRowDataBound="gw_HomeWork_RowDataBound">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate><asp:Label ID="lblDescription" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField HeaderText="提交时间" DataField="SubmitTime" />
            <asp:BoundField HeaderText="成绩" DataField="Score" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="Label2" runat="server" />
    <asp:TextBox ID="TextBox1" runat="server" Visible="false" />
    <asp:HyperLink ID="hl_Review" runat="server" Text="回顾" />
    <uc:PageSet ID="PageSet1" runat="server" />
</asp:Content>
