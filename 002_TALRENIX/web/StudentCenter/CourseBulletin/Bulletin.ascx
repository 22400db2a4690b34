<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseBulletin_Bulletin_ascx" %>
<asp:Literal ID="lblMainHead" runat="server" />
<asp:Literal ID="lblSubHead" runat="server" />
<asp:Literal ID="lblCreateTime" runat="server" />
<asp:Literal ID="lblAuthor" runat="server" />
<asp:Literal ID="lblOriginal" runat="server" />
<asp:Literal ID="lblBrief" runat="server" />
<asp:Literal ID="lblArticleContent" runat="server" />
<asp:Panel ID="PComment" runat="server" />
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
<asp:Button ID="btnClose" runat="server" />
<asp:Button ID="BtnView" runat="server" />
<asp:Literal ID="lblCommentItem" runat="server" />
<asp:RadioButtonList ID="InfoLevel" runat="server" />
<asp:TextBox ID="CommentConent" runat="server" />
