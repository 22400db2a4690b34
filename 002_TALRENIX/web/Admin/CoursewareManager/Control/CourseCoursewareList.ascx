<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Control_CourseCoursewareList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<uc1:PageSet ID="PageSet1" runat="server" />
<asp:GridView ID="gw_Courseware" runat="server" OnRowDeleting="gw_Courseware_RowDeleting" OnRowCommand="gw_Courseware_RowCommand" OnRowEditing="gw_Courseware_RowEditing" OnRowCancelingEdit="gw_Courseware_RowCancelingEdit" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:TextBox ID="txtOrder" runat="server" />
                <asp:DropDownList ID="ddlIsPrePass" runat="server" />
                <asp:CheckBox ID="chk_select" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
