<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_PageSet" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Interactive" TagPrefix="lms" %>
<lms:DefaultPager ID="Pager1" runat="server" />
