<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_HeaderkjbCourseware" %>
<%@ Register Src="~/Ascx/LogokjbCourseware.ascx" TagName="LogokjbCourseware" TagPrefix="uc1" %>
<div>
    <uc1:LogokjbCourseware ID="LogokjbCourseware1" runat="server" />
    <asp:HyperLink ID="hlDigitalLibrary" runat="server" Target="_blank" Text="数字图书馆" />
</div>
