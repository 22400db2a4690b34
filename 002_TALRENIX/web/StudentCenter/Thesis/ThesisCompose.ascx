<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ThesisCompose" %>
<asp:Label ID="lblRealName" runat="server" />
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblTrueName" runat="server" />
<table><tr id="showCustomThesisTheme" runat="server"><td></td></tr></table>
<asp:Label ID="lblCustomThesisTheme" runat="server" />
<asp:Label ID="lblAuditState" runat="server" />
<table><tr id="showWriteTache" runat="server"><td></td></tr></table>
<asp:Label ID="lblTacheName" runat="server" />
<asp:Label ID="lblStuSubmitETime" runat="server" />
<asp:Label ID="lblAlert" runat="server" />
<asp:Label ID="lblTopic" runat="server" />
<asp:Label ID="lblTutorial" runat="server" />
<table id="tShow" runat="server"><tr><td></td></tr></table>
<asp:Label ID="lblShow" runat="server" />
<table id="tabAudit" runat="server"><tr><td></td></tr></table>
<asp:Label ID="lblAuditMark" runat="server" />
<asp:Label ID="lblAuditMemo" runat="server" />
<table id="trShowCustomTheme" runat="server"><tr><td></td></tr></table>
<asp:Label ID="lblEditApllyDate" runat="server" />
<asp:Label ID="lblRemark" runat="server" />
<asp:Label ID="lblAuditDate" runat="server" />
<asp:TextBox ID="txtModify" runat="server" />
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
<asp:Button ID="btnModify" runat="server" OnClick="btnModify_Click" />
<asp:Button ID="btnStart" runat="server" OnClick="btnStart_Click" />
<asp:GridView ID="GridView1" runat="server" OnRowDataBound="GridView1_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:Label ID="writetacheid" runat="server" />
                <asp:Label ID="tacheindex" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="writetacheid" runat="server" />
<asp:Label ID="tacheindex" runat="server" />
<asp:GridView ID="GridView2" runat="server" OnRowDataBound="GridView2_RowDataBound" OnRowCommand="GridView2_RowCommand" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:Label ID="topicid" runat="server" />
                <asp:LinkButton ID="lbutDelete" runat="server" />
                <asp:LinkButton ID="lbutReply" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="topicid" runat="server" />
<asp:LinkButton ID="lbutDelete" runat="server" />
<asp:LinkButton ID="lbutReply" runat="server" />
