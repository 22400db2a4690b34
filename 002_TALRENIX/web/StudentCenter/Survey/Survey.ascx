<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Survey_Survey" %>
<asp:GridView ID="gwSurvery" runat="server" OnRowDataBound="gwSurvery_RowDataBound" />
