<%@ Control Language="C#" AutoEventWireup="true" Inherits="Inquiry_Controls_Tb_e_OptionManager" %>
<asp:DropDownList ID="ddlScopeList" runat="server" />
<div id="divMatrix" runat="server"></div>
<div id="divSelect" runat="server"></div>
<div id="divOptionManager" runat="server"></div>
<asp:RadioButtonList ID="rblOther" runat="server" />
<asp:GridView ID="gvOptionList" runat="server" OnRowDataBound="gvOptionList_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:Label ID="lblNO" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Button ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
<asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
