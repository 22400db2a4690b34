<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ExcellentThesis" %>
<asp:DropDownList ID="ddlSpeciality" runat="server" OnSelectedIndexChanged="ddlSpeciality_SelectedIndexChanged" AutoPostBack="true" />
<asp:TextBox ID="txtStuThesisTheme" runat="server" />
<asp:TextBox ID="txtStudentName" runat="server" />
<asp:TextBox ID="txtThemeName" runat="server" />
<asp:GridView ID="GridViewRusult" runat="server" OnRowDataBound="GridViewRusult_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:Label ID="savepath" runat="server" />
                <asp:Label ID="excellentthesisid" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Button ID="btn" runat="server" OnClick="btn_Click" />
