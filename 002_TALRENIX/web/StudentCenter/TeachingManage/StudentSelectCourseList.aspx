<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentSelectCourseList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>自助选课</title>
    <script type="text/javascript">
        function IsDelete() { return confirm('确定要退选选中的课程吗？'); }
        function IsSelect(creditHour, couSortCode) { document.getElementById('txtStudyCouMode').value = '06'; return true; }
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
        <input type="hidden" id="txtStudyCouMode" name="txtStudyCouMode" value="06" />
        <asp:Label ID="lblInfo" runat="server" /><br />
        最大选课门数：<asp:Label ID="lblMaxSelectCourseNO" runat="server" /><br />
        还可选课门数：<asp:Label ID="lblSelectStudyCourseNO" runat="server" /><br />
        选课时间：<asp:Label ID="lblSelectCourseBTime" runat="server" /> 至 <asp:Label ID="lblSelectCourseETime" runat="server" /><br />
        学费标准：<asp:Label ID="lblFactTuition" runat="server" /><br />
        学费余额：<asp:Label ID="lblRemainStudyFee" runat="server" /><br />
        <asp:Literal ID="litPreferenceMemo" runat="server" />
        <asp:GridView ID="GridViewPreference" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="ApplyDate" HeaderText="申请日期" />
                <asp:BoundField DataField="PreferenceType" HeaderText="优惠方式" />
                <asp:BoundField DataField="PreferenceRule" HeaderText="优惠标准" />
                <asp:BoundField DataField="Status" HeaderText="状态" />
                <asp:BoundField DataField="AuditDate" HeaderText="审核日期" />
            </Columns>
        </asp:GridView>
        待选课程：
        <asp:GridView ID="GridViewUnSelectCourse" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDataBound="GridViewUnSelectCourse_RowDataBound" OnRowCommand="GridViewUnSelectCourse_RowCommand">
            <Columns>
                <asp:TemplateField HeaderText="序号"><ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="UpbuildCourseName" HeaderText="课程名称" />
                <asp:BoundField DataField="CouAttriName" HeaderText="课程属性" />
                <asp:BoundField DataField="CouSortName" HeaderText="课程类别" />
                <asp:BoundField DataField="CreditHour" HeaderText="学分" />
                <asp:BoundField DataField="AheadCourseName" HeaderText="先修课程" />
                <asp:BoundField DataField="MaterialName" HeaderText="参考教材" />
                <asp:BoundField DataField="CourseID" />
                <asp:BoundField DataField="UpbuildCourseID" />
                <asp:BoundField DataField="TeachPlanID" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate>
                        <asp:LinkButton ID="btnSelectCourse" runat="server" Text="选课" CommandName="选课" CommandArgument='<%# Container.DataItemIndex %>' />
                        <asp:LinkButton ID="btnAvoidStudy" runat="server" Text="申请免修" CommandName="申请免修" CommandArgument='<%# Container.DataItemIndex %>' />
                        <asp:LinkButton ID="btnSubstitute" runat="server" Text="申请代修" CommandName="申请代修" CommandArgument='<%# Container.DataItemIndex %>' />
                        <asp:LinkButton ID="btnAvoidExam" runat="server" Text="申请免考" CommandName="申请免考" CommandArgument='<%# Container.DataItemIndex %>' />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="CouSortCode" />
            </Columns>
        </asp:GridView>
        在修课程：
        <asp:GridView ID="GridViewStudyCourse" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDataBound="GridViewStudyCourse_RowDataBound" OnRowCommand="GridViewStudyCourse_RowCommand">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate><asp:CheckBox ID="ChkAll" runat="server" /></HeaderTemplate>
                    <ItemTemplate><asp:CheckBox ID="chkOption" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="序号"><ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="UpbuildCourseName" HeaderText="课程名称" />
                <asp:BoundField DataField="CouSortName" HeaderText="课程类别" />
                <asp:BoundField DataField="CouAttriName" HeaderText="课程属性" />
                <asp:BoundField DataField="CreditHour" HeaderText="学分" />
                <asp:BoundField DataField="StudyCouType" HeaderText="修课方式" />
                <asp:BoundField DataField="BookingExamNO" HeaderText="考试预约" />
                <asp:BoundField DataField="MaterialName" HeaderText="参考教材" />
                <asp:BoundField DataField="ChooseDate" HeaderText="选课日期" />
                <asp:BoundField DataField="CourseStatus" HeaderText="课程状态" />
                <asp:BoundField DataField="StuCourseID" />
                <asp:BoundField DataField="IsChooseDate" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate>
                        <asp:LinkButton ID="btnCancelSelectCourse" runat="server" Text="退选" CommandName="退选课" CommandArgument='<%# Container.DataItemIndex %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnCancelCourse" runat="server" Text="退选选中的课程" OnClick="btnCancelCourse_Click" />
        免修、代修、免考课程：
        <asp:GridView ID="GridViewAvoidCourse" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewAvoidCourse_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="序号"><ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="UpbuildCourseName" HeaderText="课程名称" />
                <asp:BoundField DataField="CouSortName" HeaderText="课程类别" />
                <asp:BoundField DataField="CouAttriName" HeaderText="课程属性" />
                <asp:BoundField DataField="CreditHour" HeaderText="学分" />
                <asp:BoundField DataField="AvoidStudyCouType" HeaderText="修课方式" />
                <asp:BoundField DataField="MaterialName" HeaderText="参考教材" />
                <asp:BoundField DataField="CourseStatusName" HeaderText="课程状态" />
                <asp:BoundField DataField="ChooseDate" HeaderText="申请日期" />
            </Columns>
        </asp:GridView>
        已完成课程：
        <asp:GridView ID="GridViewFinishCourse" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDataBound="GridViewFinishCourse_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="序号"><ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="UpbuildCourseName" HeaderText="课程名称" />
                <asp:BoundField DataField="CouSortName" HeaderText="课程类别" />
                <asp:BoundField DataField="CouAttriName" HeaderText="课程属性" />
                <asp:BoundField DataField="CreditHour" HeaderText="学分" />
                <asp:BoundField DataField="CreditHourWay" HeaderText="获得方式" />
                <asp:BoundField DataField="MaterialName" HeaderText="参考教材" />
                <asp:BoundField DataField="ChooseDate" HeaderText="选课日期" />
            </Columns>
        </asp:GridView>
        未完成课程：
        <asp:GridView ID="GridViewUnFinishCourse" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDataBound="GridViewUnFinishCourse_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="序号"><ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="UpbuildCourseName" HeaderText="课程名称" />
                <asp:BoundField DataField="CouSortName" HeaderText="课程类别" />
                <asp:BoundField DataField="CouAttriName" HeaderText="课程属性" />
                <asp:BoundField DataField="CreditHour" HeaderText="学分" />
                <asp:BoundField DataField="CourseStatusName" HeaderText="课程状态" />
                <asp:BoundField DataField="MaterialName" HeaderText="参考教材" />
                <asp:BoundField DataField="ChooseDate" HeaderText="选课日期" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
