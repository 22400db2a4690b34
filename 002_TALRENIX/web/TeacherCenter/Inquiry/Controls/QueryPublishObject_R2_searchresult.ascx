<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_QueryPublishObject_R2_searchresult" %>
<asp:TextBox ID="LCenterKey" runat="server" OnTextChanged="LCenterKey_TextChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddlStudyCenter" runat="server" />
<asp:TextBox ID="TextBoxBeginTime" runat="server" />
<asp:TextBox ID="TextBoxEndTime" runat="server" />
<asp:GridView ID="gvList" runat="server" OnRowDataBound="gvList_RowDataBound" />
<asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_Query" runat="server" OnSelecting="ObjectDataSourceTb_e_Query_Selecting" />
<asp:Button ID="btnOutput" runat="server" OnClick="btnOutput_Click" />
<asp:GridView ID="GridViewCmsCategory" runat="server" OnPageIndexChanging="GridViewCmsCategory_PageIndexChanging" AllowPaging="true" AutoGenerateColumns="false">
    <PagerTemplate>
        <asp:TextBox ID="PageGoIndexTb_e_Query" runat="server" />
    </PagerTemplate>
</asp:GridView>
