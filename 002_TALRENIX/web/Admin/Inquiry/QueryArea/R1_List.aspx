<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Inquiry_QueryArea_R1_List" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>调查问卷</title>
</head>
<body>
    <form id="form1" runat="server">
        <cc1:CustomGridView ID="CustomGridView1" runat="server" AutoGenerateColumns="false" CustomAllowPaging="false">
            <Columns>
                <asp:BoundField DataField="QueryName" HeaderText="问卷" />
                <asp:BoundField DataField="CreateMan" HeaderText="创建人" />
                <asp:HyperLinkField Text="调查范围" DataNavigateUrlFields="QueryID" DataNavigateUrlFormatString="R1_Area.aspx?QueryID={0}" />
            </Columns>
        </cc1:CustomGridView>
    </form>
</body>
</html>
