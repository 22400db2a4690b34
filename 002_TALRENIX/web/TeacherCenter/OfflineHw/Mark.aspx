<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_Mark" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<%@ Register Src="~/TeacherCenter/OfflineHw/Controls/MarkBySpeciality.ascx" TagName="MarkBySpeciality" TagPrefix="uc1" %>
<%@ Register Src="~/TeacherCenter/OfflineHw/Controls/MarkByLCenter.ascx" TagName="MarkByLCenter" TagPrefix="uc1" %>
<%@ Register Src="~/TeacherCenter/OfflineHw/UCHwScoreRank.ascx" TagName="UCHwScoreRank" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DetailsView ID="DetailsViewTb_e_OffLineJob" runat="server" AutoGenerateRows="false" DataSourceID="ObjectDataSourceTb_e_OffLineJob">
        <Fields>
            <asp:TemplateField HeaderText="作业"><ItemTemplate><asp:Label ID="LabelJobName" runat="server" Text='<%# Eval("JobName") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="开始时间"><ItemTemplate><asp:Label ID="LabelBeginDate" runat="server" Text='<%# Eval("BeginDate") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="作业文件">
                <ItemTemplate><asp:HyperLink ID="HyperLinkJobFileName" runat="server" Target="_blank" Text='<%# Eval("JobFileName") %>'
                    NavigateUrl='<%# GetHomeworkFile(Convert.ToInt32(Eval("CourseID")), Convert.ToDateTime(Eval("CreateTime")), Convert.ToString(Eval("JobFileName"))) %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="说明"><ItemTemplate><asp:Label ID="LabelJobDescription" runat="server" Text='<%# Eval("JobDescription") %>' /></ItemTemplate></asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:ObjectDataSource ID="ObjectDataSourceTb_e_OffLineJob" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OfflineHw.Tb_e_OffLineJobLogic" SelectMethod="GetById" OnSelected="ObjectDataSourceTb_e_OffLineJob_Selected">
        <SelectParameters><asp:QueryStringParameter Name="jobID" QueryStringField="JobID" Type="Int32" /></SelectParameters>
    </asp:ObjectDataSource>
    <p><asp:LinkButton ID="lbtnSpeciality" runat="server" Text="按专业评阅" OnClick="ActiveMultiViewByViewIndex" />
    <asp:LinkButton ID="lbtnLCenter" runat="server" Text="按学习中心评阅" OnClick="ActiveMultiViewByViewIndex" /></p>
    <asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="1">
        <asp:View ID="View1" runat="server"><uc1:MarkBySpeciality ID="MarkBySpeciality1" runat="server" /></asp:View>
        <asp:View ID="View2" runat="server"><uc1:MarkByLCenter ID="MarkByLCenter1" runat="server" /></asp:View>
    </asp:MultiView>
    <uc1:UCHwScoreRank ID="UCHwScoreRank1" runat="server" />
    <p><asp:Button ID="ButtonNotify" runat="server" Text="通知学生" />
    <asp:Button ID="ButtonClose" runat="server" Text="关闭" OnClick="ButtonClose_Click" /></p>
</asp:Content>
