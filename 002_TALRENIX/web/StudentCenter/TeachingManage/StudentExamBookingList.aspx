<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentExamBookingList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblBatchCode" runat="server" />
        <asp:Label ID="lblCourseExamName" runat="server" />
        <asp:DropDownList ID="ddlExamSite" runat="server" />
        <asp:Label ID="lblBookingExamTypeName" runat="server" />
        <asp:DropDownList ID="ddlExamScene" runat="server" OnSelectedIndexChanged="ddlExamScene_SelectedIndexChanged" AutoPostBack="true" />
        <asp:Label ID="lblMaxBookingNO" runat="server" />
        <asp:Label ID="lblBookingBTime" runat="server" />
        <asp:Label ID="lblBookingETime" runat="server" />
        <asp:Label ID="lblLeavedBookedCourseNum" runat="server" />
        <asp:Label ID="lblRemainExamFee" runat="server" />
        <asp:GridView ID="GridViewUnBooking" runat="server" OnRowCommand="GridViewUnBooking_RowCommand" OnRowDataBound="GridViewUnBooking_RowDataBound" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:LinkButton ID="btnBooking" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:GridView ID="GridViewBooking" runat="server" OnRowDataBound="GridViewBooking_RowDataBound" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate>
                        <asp:CheckBox ID="ChkAll" runat="server" />
                    </HeaderTemplate>
                    <ItemTemplate>
                        <asp:CheckBox ID="chkOption" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnCancelBooking" runat="server" OnClick="btnCancelBooking_Click" />
        <asp:DropDownList ID="ddlExamBatch" runat="server" OnSelectedIndexChanged="ddlExamBatch_SelectedIndexChanged" AutoPostBack="true" />
    </form>
</body>
</html>
