<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_OnlineJob_ManageOnlineJob" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="草稿作业管理" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <p>
        学号：<asp:TextBox ID="txtStudentcode" runat="server" />
        登录名：<asp:TextBox ID="txtLoginName" runat="server" />
        课程：<asp:TextBox ID="txtCoursename" runat="server" />
        作业：<asp:TextBox ID="txtExerciseName" runat="server" />
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
    </p>
    <asp:GridView ID="gw_StudentExercise" runat="server" OnRowDataBound="gw_StudentExercise_RowDataBound" OnRowCommand="gw_StudentExercise_RowCommand">
        <Columns>
            <asp:TemplateField HeaderText="序号">
                <ItemTemplate><asp:Label ID="lblRowNum" runat="server" Text='<%# Container.DataItemIndex + 1 %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="状态">
                <ItemTemplate><asp:Label ID="State" runat="server" Text='<%# StateName(Eval("State").ToString()) %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:LinkButton ID="lkbtnRemove" runat="server" Text="删除" CommandName="remove" CommandArgument='<%# Eval("HomeworkId") %>' Enabled='<%# Eval("State").ToString() == "1" %>' />
                    <asp:LinkButton ID="lkbtnUpdateState" runat="server" Text="改为保存" CommandName="updatestate" CommandArgument='<%# Eval("HomeworkId") %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <uc1:PageSet ID="PageSet1" runat="server" />
</asp:Content>
