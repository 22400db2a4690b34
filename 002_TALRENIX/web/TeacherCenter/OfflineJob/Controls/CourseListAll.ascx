<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineJob_Controls_CourseListAll" %>
院校：<asp:DropDownList ID="UniversityCode" runat="server" />
课程名称：<asp:TextBox ID="CourseName" runat="server" />
<asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
<asp:GridView ID="gw_Course" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBox ID="ChkOption" runat="server" OnCheckedChanged="ChkOption_CheckedChanged" AutoPostBack="true" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="课程" DataField="CourseName" />
    </Columns>
</asp:GridView>
全选<asp:CheckBox ID="ChkAll" runat="server" OnCheckedChanged="ChkAll_CheckedChanged" AutoPostBack="true" />
选择<asp:CheckBox ID="ChkOption" runat="server" />
