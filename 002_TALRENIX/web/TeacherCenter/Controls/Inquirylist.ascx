<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Controls_Inquirylist" %>
<%@ Register Src="~/TeacherCenter/Inquiry/Controls/Resource_R2_Inquirys.ascx" TagName="Resource_R2_Inquirys" TagPrefix="uc1" %>
<asp:HyperLink ID="hy1" runat="server" Text="新增调查" Target="_blank" />
<uc1:Resource_R2_Inquirys ID="R2_Inquirys1" runat="server" />
