<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_HeaderStudentPopup" %>
<%@ Register Src="~/Ascx/LogoStudent.ascx" TagName="LogoStudent" TagPrefix="uc1" %>
<uc1:LogoStudent ID="LogoStudent1" runat="server" />
