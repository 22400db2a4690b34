<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ExcellentThesis" %>
专业：<asp:DropDownList ID="ddlSpeciality" runat="server" OnSelectedIndexChanged="ddlSpeciality_SelectedIndexChanged" AutoPostBack="true" />
论题方向：<asp:TextBox ID="txtThemeName" runat="server" />
论文题目：<asp:TextBox ID="txtStuThesisTheme" runat="server" />
学生姓名：<asp:TextBox ID="txtStudentName" runat="server" />
<asp:Button ID="btn" runat="server" Text="查询" OnClick="btn_Click" />
<asp:GridView ID="GridViewRusult" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewRusult_RowDataBound" EmptyDataText="没有优秀论文">
    <Columns>
        <asp:TemplateField HeaderText="序号">
            <ItemTemplate>
                <%# Container.DataItemIndex + 1 %>
                <asp:Label ID="savepath" runat="server" Text='<%# Eval("SAVEPATH") %>' Visible="false" />
                <asp:Label ID="excellentthesisid" runat="server" Text='<%# Eval("excellentthesisid") %>' Visible="false" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="specialityname" HeaderText="专业" />
        <asp:BoundField DataField="REALNAME" HeaderText="学生姓名" />
        <asp:BoundField DataField="ThemeName" HeaderText="论题方向" />
        <asp:BoundField DataField="STUTHESISTHEME" HeaderText="论文题目" />
        <asp:BoundField DataField="DOWNLOADNUM" HeaderText="下载次数" />
        <asp:TemplateField HeaderText="下载" />
    </Columns>
</asp:GridView>
