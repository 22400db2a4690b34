<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_Manager" %>
<%@ Register Src="~/Inquiry/Controls/Tb_e_QueryManager.ascx" TagName="Tb_e_QueryManager" TagPrefix="uc1" %>
<div id="divQueryManager" runat="server"></div>
<div id="divColumnManager" runat="server"></div>
<div id="divTitleManager" runat="server"></div>
<uc1:Tb_e_QueryManager ID="QueryManager" runat="server" />
<asp:TreeView ID="Tree" runat="server" OnSelectedNodeChanged="Tree_SelectedNodeChanged" />
<asp:Button ID="btnReutrn" runat="server" OnClick="btnReutrn_Click" />
