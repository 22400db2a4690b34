<%@ Control Language="C#" AutoEventWireup="true" Inherits="Inquiry_Controls_Tb_e_OptionManager" %>
<div id="divOptionManager" runat="server">
    <asp:GridView ID="gvOptionList" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gvOptionList_RowDataBound">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate><asp:Label ID="lblNO" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:TextBox ID="txtOption" runat="server" Columns="50" Text='<%# Eval("OptionName") %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnAdd" runat="server" Text="增加选项" OnClick="btnAdd_Click" CausesValidation="false" />
    <asp:Button ID="btnDelete" runat="server" Text="删除选项" OnClick="btnDelete_Click" CausesValidation="false" />
    <div id="divSelect" runat="server">
        “其他”选项：<asp:RadioButtonList ID="rblOther" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
            <asp:ListItem Value="0" Selected="True">无</asp:ListItem>
            <asp:ListItem Value="1">有</asp:ListItem>
        </asp:RadioButtonList>
    </div>
    <div id="divMatrix" runat="server">
        量表：<asp:DropDownList ID="ddlScopeList" runat="server" />
    </div>
</div>
