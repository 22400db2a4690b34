<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Pts_Controls_PtsSet" %>
<asp:TextBox ID="TextBoxTotalScore" runat="server" />
<asp:TextBox ID="TextBoxPassScore" runat="server" />
<asp:TextBox ID="TextBoxAdjustScore" runat="server" />
<asp:TextBox ID="TextBoxOlHw" runat="server" />
<asp:TextBox ID="TextBoxOffHw" runat="server" />
<asp:TextBox ID="TextBoxPointScore" runat="server" />
<asp:TextBox ID="TextBoxPointScoreMax" runat="server" />
<asp:TextBox ID="TextBoxOther" runat="server" />
<asp:TextBox ID="TextBoxPS_OnlineTime" runat="server" />
<asp:TextBox ID="TextBoxPS_OnlineTimeMax" runat="server" />
<asp:TextBox ID="TextBoxPS_CwClick" runat="server" />
<asp:TextBox ID="TextBoxPS_CwClickMax" runat="server" />
<asp:TextBox ID="TextBoxPS_Forum" runat="server" />
<asp:TextBox ID="TextBoxPS_ForumMax" runat="server" />
<asp:RadioButton ID="rb_TotalPS" runat="server" OnCheckedChanged="rb_TotalPS_CheckedChanged" AutoPostBack="true" />
<asp:RadioButton ID="rb_ItemPs" runat="server" OnCheckedChanged="rb_ItemPs_CheckedChanged" AutoPostBack="true" />
<asp:TextBox ID="RequirePointScoreMax" runat="server" />
<asp:TextBox ID="RequirePS_OnlineTime" runat="server" />
<asp:TextBox ID="RequirePS_CwClick" runat="server" />
<asp:TextBox ID="RequirePS_Forum" runat="server" />
<asp:TextBox ID="RequirePS_OnlineTimeMax" runat="server" />
<asp:TextBox ID="RequirePS_CwClickMax" runat="server" />
<asp:TextBox ID="RequirePS_ForumMax" runat="server" />
<asp:CustomValidator ID="CustomAdjustScore" runat="server" OnServerValidate="CustomAdjustScore_ServerValidate" />
<asp:CustomValidator ID="CustomTotal" runat="server" OnServerValidate="CustomTotal_ServerValidate" />
<asp:CustomValidator ID="CustomPointScore" runat="server" OnServerValidate="CustomPointScore_ServerValidate" />
