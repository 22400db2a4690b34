<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Message_MessageCheck" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="留言审核" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>
        状态：<asp:DropDownList ID="ddlMessageState" runat="server" OnSelectedIndexChanged="ddlMessageState_SelectedIndexChanged" AutoPostBack="true">
            <asp:ListItem Value="1" Text="正常" />
            <asp:ListItem Value="-1" Text="已删除" />
        </asp:DropDownList>
        标题：<asp:TextBox ID="txtTitle" runat="server" />
        内容：<asp:TextBox ID="txtContent" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
    </p>
    <cc1:CustomGridView ID="gvw_Message" runat="server" DataKeyNames="MessageID" CustomAllowPaging="false">
        <Columns>
            <asp:TemplateField>
                <HeaderTemplate><cc1:CheckBoxsController ID="CheckBoxsController1" runat="server" /></HeaderTemplate>
                <ItemTemplate><asp:CheckBox ID="chk_select" runat="server" /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </cc1:CustomGridView>
    <uc1:PageSet ID="PageSet1" runat="server" />
    <asp:Button ID="btnDelete" runat="server" Text="删除" OnClick="btnDelete_Click" />
    <asp:Button ID="btnValid" runat="server" Text="恢复" OnClick="btnValid_Click" />
    <asp:Button ID="btnDeleteByCond" runat="server" Text="按条件删除" OnClick="btnDeleteByCond_Click" />
</asp:Content>
