<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Example_Default" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="列表示例" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        行数 <asp:DropDownList ID="ddlNumber" runat="server" />
        前缀 <asp:TextBox ID="txtStartWord" runat="server" Text="a" />
        <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" />
    </div>
    <cc1:CustomGridView ID="CustomGridView1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField>
                <HeaderTemplate><input type="checkbox" id="Checkbox1" runat="server" /></HeaderTemplate>
                <ItemTemplate><input type="checkbox" id="chkSelect" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="data" HeaderText="数据" />
        </Columns>
    </cc1:CustomGridView>
    <uc1:PageSet ID="PageSet1" runat="server" />
    <cc1:CheckBoxsController ID="CheckBoxsController1" runat="server" />
    <asp:Button ID="Button2" runat="server" Text="删除" OnClick="Button2_Click" />
    <asp:Button ID="Button3" runat="server" Text="修改" />
    <asp:Button ID="Button4" runat="server" Text="返回" />
</asp:Content>
