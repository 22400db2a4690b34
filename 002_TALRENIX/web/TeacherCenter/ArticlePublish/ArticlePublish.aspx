<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_ArticlePublish_ArticlePublish" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>院校：<asp:DropDownList ID="UniversityCode" runat="server" /> 课程名称：<asp:TextBox ID="CourseName" runat="server" />
    <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" /></p>
    <asp:GridView ID="gw_Course" runat="server" AutoGenerateColumns="false" DataKeyNames="CourseID" OnRowDataBound="gw_Course_RowDataBound">
        <Columns>
            <asp:TemplateField>
                <HeaderTemplate><asp:CheckBox ID="ChkAll" runat="server" /></HeaderTemplate>
                <ItemTemplate><asp:CheckBox ID="chkOption" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField HeaderText="课程" DataField="CourseName" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnAdd" runat="server" Text="增加发送课程" OnClick="btnAdd_Click" />
    <asp:GridView ID="gw_SendObject" runat="server" AutoGenerateColumns="false" DataKeyNames="SentObjectID" OnRowDataBound="gw_SendObject_RowDataBound">
        <Columns>
            <asp:TemplateField>
                <HeaderTemplate><asp:CheckBox ID="ChkAll2" runat="server" /></HeaderTemplate>
                <ItemTemplate><asp:CheckBox ID="chk_select" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField HeaderText="已发送课程" DataField="CourseName" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnDelete" runat="server" Text="删除" OnClick="btnDelete_Click" />
    <asp:Button ID="btnPublish" runat="server" Text="发布" OnClick="btnPublish_Click" />
</asp:Content>
