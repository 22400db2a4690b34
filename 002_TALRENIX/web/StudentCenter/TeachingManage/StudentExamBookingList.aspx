<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentExamBookingList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>考试预约</title>
    <script type="text/javascript">
        function IsDelete() { return confirm('确定要取消选中的预约吗？'); }
        function SelectAll(chkAll) {
            var inputs = document.getElementsByTagName('input');
            for (var i = 0; i < inputs.length; i++) {
                if (inputs[i].type == 'checkbox' && inputs[i].id.indexOf('chkOption') >= 0 && !inputs[i].disabled) inputs[i].checked = chkAll.checked;
            }
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        考试批次：<asp:DropDownList ID="ddlExamBatch" runat="server" OnSelectedIndexChanged="ddlExamBatch_SelectedIndexChanged" AutoPostBack="true" /><br />
        批次代码：<asp:Label ID="lblBatchCode" runat="server" /><br />
        考试名称：<asp:Label ID="lblCourseExamName" runat="server" /><br />
        考点：<asp:DropDownList ID="ddlExamSite" runat="server" /><br />
        <asp:Label ID="lblBookingExamTypeName" runat="server" /><br />
        考试场次：<asp:DropDownList ID="ddlExamScene" runat="server" OnSelectedIndexChanged="ddlExamScene_SelectedIndexChanged" AutoPostBack="true" /><br />
        最大预约门次：<asp:Label ID="lblMaxBookingNO" runat="server" /><br />
        预约时间：<asp:Label ID="lblBookingBTime" runat="server" /> 至 <asp:Label ID="lblBookingETime" runat="server" /><br />
        还可预约门次：<asp:Label ID="lblLeavedBookedCourseNum" runat="server" /><br />
        考试费余额：<asp:Label ID="lblRemainExamFee" runat="server" /><br />
        可预约的科目：
        <asp:GridView ID="GridViewUnBooking" runat="server" AutoGenerateColumns="false" OnRowCommand="GridViewUnBooking_RowCommand" OnRowDataBound="GridViewUnBooking_RowDataBound">
            <Columns>
                <asp:BoundField DataField="SubjectName" HeaderText="科目" />
                <asp:BoundField DataField="SceneDate" HeaderText="场次" />
                <asp:BoundField DataField="ExamDate" HeaderText="考试日期" />
                <asp:BoundField DataField="ExamTime" HeaderText="考试时间" />
                <asp:BoundField DataField="PaperType" HeaderText="试卷类型" />
                <asp:BoundField DataField="ExamTypeName" HeaderText="考试类型" />
                <asp:BoundField DataField="ExamFee" HeaderText="考试费" />
                <asp:BoundField DataField="BookingExamNo" HeaderText="已预约次数" />
                <asp:BoundField DataField="StuCourseID" />
                <asp:BoundField DataField="SubjectID" />
                <asp:BoundField DataField="SceneID" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate>
                        <asp:LinkButton ID="btnBooking" runat="server" Text="预约" CommandName="预约" CommandArgument='<%# Container.DataItemIndex %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        已预约的科目：
        <asp:GridView ID="GridViewBooking" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewBooking_RowDataBound">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate>
                        <asp:CheckBox ID="ChkAll" runat="server" />
                    </HeaderTemplate>
                    <ItemTemplate>
                        <asp:CheckBox ID="chkOption" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="SubjectName" HeaderText="科目" />
                <asp:BoundField DataField="BookingDate" HeaderText="预约日期" />
                <asp:BoundField DataField="ExamTypeName" HeaderText="考试类型" />
                <asp:BoundField DataField="SiteName" HeaderText="考点" />
                <asp:BoundField DataField="ExamDate" HeaderText="考试日期" />
                <asp:BoundField DataField="ExamTime" HeaderText="考试时间" />
                <asp:BoundField DataField="SceneDate" HeaderText="场次" />
                <asp:BoundField DataField="BookingModeName" HeaderText="预约方式" />
                <asp:BoundField DataField="BookingExamID" />
                <asp:BoundField DataField="UpbuildCourseID" />
                <asp:BoundField DataField="BookingMode" />
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnCancelBooking" runat="server" Text="取消预约" OnClick="btnCancelBooking_Click" />
    </form>
</body>
</html>
