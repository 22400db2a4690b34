<%@ Page Language="C#" AutoEventWireup="true" Inherits="Inquiry_UnKnowInquiryInterFace" %>
<%@ Register Src="~/Inquiry/Controls/interface.ascx" TagName="interface" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>调查问卷</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:interface ID="Interface1" runat="server" />
    </form>
</body>
</html>
