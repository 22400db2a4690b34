<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_Controls_MarkBySpeciality" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<p>批次：<asp:CheckBoxList ID="cblRecruitBatch" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" /></p>
<p>层次：<asp:CheckBoxList ID="cblLevel" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" /></p>
<p>专业：<asp:CheckBoxList ID="cblSpeciality" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" /></p>
<p><asp:DropDownList ID="ddlUserQueryType" runat="server">
    <asp:ListItem Value="1" Text="用户名" />
    <asp:ListItem Value="2" Text="姓名" />
</asp:DropDownList>
<asp:TextBox ID="txtUserInfo" runat="server" />
<asp:DropDownList ID="ddlQueryType" runat="server">
    <asp:ListItem Value="0" Text="全部" />
    <asp:ListItem Value="1" Text="未下载" />
    <asp:ListItem Value="2" Text="已下载未提交" />
    <asp:ListItem Value="3" Text="已提交未评分" />
    <asp:ListItem Value="4" Text="已评分" />
</asp:DropDownList>
<asp:Button ID="ButtonSearch" runat="server" Text="查询" OnClick="ButtonSearch_Click" />
<asp:Button ID="ButtonExport" runat="server" Text="导出成绩" OnClick="ButtonExport_Click" /></p>
<asp:GridView ID="GridViewList" runat="server" AutoGenerateColumns="false" DataKeyNames="StudentJobID,StudentCode,EvaluationTimes">
    <Columns>
        <asp:BoundField HeaderText="学号" DataField="StudentCode" />
        <asp:BoundField HeaderText="姓名" DataField="RealName" />
        <asp:BoundField HeaderText="专业" DataField="SpecialityName" />
        <asp:TemplateField HeaderText="作业"><ItemTemplate><a href='<%# GetStudentFile(Eval("UploadFileName")) %>' target="_blank"><%# Eval("UploadFileName") %></a></ItemTemplate></asp:TemplateField>
        <asp:BoundField HeaderText="成绩" DataField="Score" />
        <asp:BoundField HeaderText="等级" DataField="RecordsName" />
        <asp:TemplateField HeaderText="批量评分">
            <ItemTemplate>
                <asp:DropDownList ID="DropDownListOpRecords" runat="server" DataSourceID="ObjectDataSourceOperatingRecords" DataTextField="RecordsName" DataValueField="RecordsCode" />
                <asp:ObjectDataSource ID="ObjectDataSourceOperatingRecords" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OfflineHw.OperatingRecordsLogic" SelectMethod="GetAll" />
                <asp:TextBox ID="TextBoxScore" runat="server" Columns="4" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:HyperLinkField Text="评阅" DataNavigateUrlFields="StudentJobID" DataNavigateUrlFormatString="~/TeacherCenter/OfflineHw/MarkDetail.aspx?StudentJobID={0}&amp;Speciality=1" Target="_blank" />
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
<asp:Button ID="ButtonMark" runat="server" Text="批量评分" OnClick="ButtonMark_Click" />
<asp:GridView ID="GridView_Error" runat="server" AutoGenerateColumns="false" Caption="成绩不是数字，未保存：">
    <Columns>
        <asp:BoundField HeaderText="学号" DataField="StudentCode" />
        <asp:BoundField HeaderText="成绩" DataField="Score" />
    </Columns>
</asp:GridView>
<asp:GridView ID="GridView_Export" runat="server" AutoGenerateColumns="false" Visible="false">
    <Columns>
        <asp:BoundField HeaderText="学号" DataField="StudentCode" />
        <asp:BoundField HeaderText="姓名" DataField="RealName" />
        <asp:BoundField HeaderText="批次" DataField="BatchCode" />
        <asp:BoundField HeaderText="层次" DataField="LevelName" />
        <asp:BoundField HeaderText="专业" DataField="SpecialityName" />
        <asp:BoundField HeaderText="成绩" DataField="Score" />
        <asp:BoundField HeaderText="等级" DataField="RecordsName" />
        <asp:BoundField HeaderText="评语" DataField="Evaluation" />
    </Columns>
</asp:GridView>
