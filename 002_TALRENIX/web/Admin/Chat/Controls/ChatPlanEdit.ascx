<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Chat_Controls_ChatPlanEdit" %>
<asp:LinkButton ID="lkStep1" runat="server" Text="第一步：计划信息" CausesValidation="false" OnClick="lkStep1_Click" />
<asp:LinkButton ID="lkStep2" runat="server" Text="第二步：老师与通知" OnClick="lkStep2_Click" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
    <asp:View ID="StepView1" runat="server">
        <table>
            <tr><td>交流类型</td><td><asp:DropDownList ID="ddlChatType" runat="server" /></td></tr>
            <tr><td>聊天室</td><td><asp:DropDownList ID="ddlChatRoom" runat="server" /> 人数上限 <asp:Label ID="lblMaxNum" runat="server" /></td></tr>
            <tr><td>标题</td><td><asp:TextBox ID="txtChatTitle" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtChatTitle" ErrorMessage="请输入标题" /></td></tr>
            <tr><td>说明</td><td><asp:TextBox ID="txtChatDescription" runat="server" TextMode="MultiLine" /></td></tr>
            <tr><td>录制</td><td><asp:RadioButtonList ID="radioIsRecording" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="1" Text="是" />
                <asp:ListItem Value="0" Text="否" />
            </asp:RadioButtonList></td></tr>
            <tr><td>提前预约（分钟）</td><td><asp:TextBox ID="txtMinutes" runat="server" Text="0" /></td></tr>
            <tr><td>最少预约人数</td><td><asp:TextBox ID="txtMinBookingNum" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtMinBookingNum" ErrorMessage="请输入最少预约人数" /></td></tr>
            <tr><td>周期</td><td><asp:RadioButtonList ID="radioChatCycle" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="0" Text="一次" />
                <asp:ListItem Value="1" Text="每天" />
            </asp:RadioButtonList></td></tr>
            <tr><td>开始时间</td><td><asp:TextBox ID="txtDate" runat="server" /></td></tr>
            <tr><td>时长（分钟）</td><td><asp:TextBox ID="txtChatSpan" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnNext" runat="server" Text="下一步" OnClick="btnNext_Click" />
    </asp:View>
    <asp:View ID="View1" runat="server">
        <table>
            <tr><td>指导老师</td><td><asp:TextBox ID="txtMasterTeacher" runat="server" /><input type="hidden" id="txtMasterTeacherID" name="txtMasterTeacherID" />
                <asp:HyperLink ID="hylMasterTeacherAdd" runat="server" NavigateUrl="javascript:void(0);" Text="选择" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtMasterTeacher" ErrorMessage="请选择指导老师" /></td></tr>
            <tr><td>其他老师</td><td><asp:TextBox ID="txtOtherTeachers" runat="server" /><input type="hidden" id="txtOtherTeacherIDs" name="txtOtherTeacherIDs" />
                <asp:HyperLink ID="hylkOtherTeacherAdd" runat="server" NavigateUrl="javascript:void(0);" Text="选择" /></td></tr>
            <tr><td>邮件</td><td><asp:TextBox ID="txtEmail" runat="server" TextMode="MultiLine" /><asp:CheckBox ID="checkBoxEmailNoticeBefore" runat="server" Text="开始前邮件通知" /></td></tr>
            <tr><td>短信</td><td><asp:TextBox ID="txtSms" runat="server" TextMode="MultiLine" /><asp:CheckBox ID="checkBoxSmsNoticeBefore" runat="server" Text="开始前短信通知" /></td></tr>
        </table>
        <asp:Button ID="btnPre" runat="server" Text="上一步" CausesValidation="false" OnClick="btnPre_Click" />
        <asp:Button ID="btnComplete" runat="server" Text="完成" OnClick="btnComplete_Click" />
    </asp:View>
</asp:MultiView>
