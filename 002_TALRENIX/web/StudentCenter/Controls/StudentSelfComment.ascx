<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentSelfComment" %>
<asp:GridView ID="gvFamily" runat="server" OnRowCommand="gvFamily_RowCommand" AutoGenerateColumns="false" ShowFooter="true">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:TextBox ID="TextBoxName" runat="server" />
                <asp:TextBox ID="TextBoxRelationsSelf" runat="server" />
                <asp:TextBox ID="TextBoxWorksUnit" runat="server" />
                <asp:TextBox ID="TextBoxPhoneLinkNo" runat="server" />
            </ItemTemplate>
            <FooterTemplate>
                <asp:TextBox ID="txtName" runat="server" />
                <asp:TextBox ID="txtRelationsSelf" runat="server" />
                <asp:TextBox ID="txtWorksUnit" runat="server" />
                <asp:TextBox ID="txtPhoneLinkNo" runat="server" />
            </FooterTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:GridView ID="gvResume" runat="server" AutoGenerateColumns="false" ShowFooter="true">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:TextBox ID="TextBoxStartDate" runat="server" />
                <asp:TextBox ID="TextBoxEndDate" runat="server" />
                <asp:TextBox ID="TextBoxWorkResume" runat="server" />
                <asp:TextBox ID="TextBoxDuty" runat="server" />
            </ItemTemplate>
            <FooterTemplate>
                <asp:TextBox ID="txtStartDate" runat="server" />
                <asp:TextBox ID="txtEndDate" runat="server" />
                <asp:TextBox ID="txtWorkResume" runat="server" />
                <asp:TextBox ID="txtDuty" runat="server" />
            </FooterTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Button ID="btnNewFamily" runat="server" OnClick="btnNewFamily_Click" />
<asp:Button ID="btnNewResume" runat="server" OnClick="btnNewResume_Click" />
<asp:Button ID="ButtonSelfCommandSave" runat="server" OnClick="ButtonSelfCommandSave_Click" />
<asp:TextBox ID="txtSelfCommand" runat="server" />
<asp:Label ID="lblTitle" runat="server" />
<asp:ObjectDataSource ID="ObjectDataSourceFamilyList" runat="server" OnSelecting="ObjectDataSourceFamilyList_Selecting" />
<asp:ObjectDataSource ID="ObjectDataSourceFamilyDetail" runat="server" OnInserting="ObjectDataSourceFamilyDetail_Inserting" OnUpdating="ObjectDataSourceFamilyDetail_Updating" OnInserted="ObjectDataSourceFamilyDetail_Inserted" OnUpdated="ObjectDataSourceFamilyDetail_Updated" />
<asp:Button ID="btnAddFamily" runat="server" OnClick="btnAddFamily_Click" />
<asp:Button ID="btnCancelFamily" runat="server" OnClick="btnCancelFamily_Click" />
<asp:ObjectDataSource ID="ObjectDataSourceResumeList" runat="server" OnSelecting="ObjectDataSourceResumeList_Selecting" OnSelected="ObjectDataSourceResumeList_Selected" />
<asp:ObjectDataSource ID="ObjectDataSourceResumeDetail" runat="server" OnInserting="ObjectDataSourceResumeDetail_Inserting" OnUpdating="ObjectDataSourceResumeDetail_Updating" OnInserted="ObjectDataSourceResumeDetail_Inserted" OnUpdated="ObjectDataSourceResumeDetail_Updated" OnDeleted="ObjectDataSourceResumeDetail_Deleted" />
<asp:Button ID="btnAddResume" runat="server" OnClick="btnAddResume_Click" />
<asp:Button ID="btnCancelResume" runat="server" OnClick="btnCancelResume_Click" />
