<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseBulletin_Bulletin_ascx" %>
<script type="text/javascript">
    function Check() {
        var box = document.getElementById("<%= CommentConent.ClientID %>");
        if (box && box.value.replace(/\s/g, "") == "") { alert("请填写评论内容！"); return false; }
        return true;
    }
</script>
<ul>
    <li><h3><asp:Literal ID="lblMainHead" runat="server" /></h3></li>
    <asp:Literal ID="lblSubHead" runat="server" />
    <li><asp:Literal ID="lblCreateTime" runat="server" /><asp:Literal ID="lblAuthor" runat="server" /><asp:Literal ID="lblOriginal" runat="server" /></li>
    <li><asp:Literal ID="lblBrief" runat="server" /></li>
</ul>
<div><asp:Literal ID="lblArticleContent" runat="server" /></div>
<asp:Panel ID="PComment" runat="server">
    <p><asp:Literal ID="lblCommentItem" runat="server" />：<asp:RadioButtonList ID="InfoLevel" runat="server" RepeatDirection="Horizontal" /></p>
    <p><asp:TextBox ID="CommentConent" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></p>
    <asp:Button ID="btnSave" runat="server" Text="发表评论" OnClick="btnSave_Click" />
</asp:Panel>
<asp:Button ID="BtnView" runat="server" Text="查看评论" />
<asp:Button ID="btnClose" runat="server" Text="关闭" />
