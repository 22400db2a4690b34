<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_Controls_ChangeState" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<asp:DropDownList ID="ddlUniversity" runat="server" />
<asp:TextBox ID="txtBeginDate" runat="server" />
<asp:TextBox ID="txtEndDate" runat="server" />
<asp:RequiredFieldValidator ID="requireBeginDate" runat="server" ControlToValidate="txtBeginDate" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" />
<asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
<cc1:CheckBoxsController ID="CheckBoxsController1" runat="server" />
<asp:Button ID="btnChange" runat="server" OnClick="btnChange_Click" />
<asp:TextBox ID="txtModDate" runat="server" />
<asp:Button ID="btnModBeginTime" runat="server" OnClick="btnModBeginTime_Click" />
<asp:TextBox ID="txtModEndDate" runat="server" />
<asp:Button ID="btnModEndTime" runat="server" OnClick="btnModEndTime_Click" />
<asp:GridView ID="GridViewList" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBox ID="ChkOption" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:CheckBox ID="ChkOption" runat="server" />
