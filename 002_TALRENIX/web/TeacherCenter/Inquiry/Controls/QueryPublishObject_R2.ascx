<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_QueryPublishObject_R2" %>
<asp:Button ID="btnPublish" runat="server" OnClick="btnPublish_Click" />
<asp:Button ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
<asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
<asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
<asp:GridView ID="gw_SendObject" runat="server" OnRowDataBound="gw_SendObject_RowDataBound" OnRowCommand="gw_SendObject_RowCommand" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBox ID="chk_select" runat="server" />
                <asp:HyperLink ID="lkView" runat="server" />
                <asp:HyperLink ID="lkView1" runat="server" />
                <asp:HyperLink ID="lkView2" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="lblQueryName" runat="server" />
<asp:DropDownList ID="ddlQueryList" runat="server" OnSelectedIndexChanged="ddlQueryList_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="UniversityCode" runat="server" />
<asp:Label ID="CourseName" runat="server" />
<asp:GridView ID="gw_Course" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBox ID="chkOption" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
