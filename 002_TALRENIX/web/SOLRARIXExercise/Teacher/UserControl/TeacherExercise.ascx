<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRARIXExercise_Teacher_UserControl_TeacherExercise" %>
<asp:ObjectDataSource ID="DS_ExerciseList" runat="server" OnSelecting="DS_ExerciseList_Selecting" />
<asp:GridView ID="GV_ExerciseList" runat="server" OnPageIndexChanging="GV_ExerciseList_PageIndexChanging" OnRowDataBound="GV_ExerciseList_RowDataBound" AllowPaging="true" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:HyperLink ID="hl_Read" runat="server" />
                <asp:HyperLink ID="hl_Modify" runat="server" />
                <asp:HyperLink ID="hl_TestPaper" runat="server" />
                <asp:HyperLink ID="hl_Mark" runat="server" />
                <asp:Label ID="lb_State" runat="server" />
                <asp:LinkButton ID="lb_OpenClose" runat="server" OnCommand="lb_OpenClose_Command" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
    <PagerTemplate>
        <asp:TextBox ID="PageGoIndexTb_e_OffLineJob" runat="server" />
    </PagerTemplate>
</asp:GridView>
<asp:HyperLink ID="hl_Read" runat="server" />
<asp:Label ID="Label2" runat="server" />
<asp:Label ID="lab_PaperMode" runat="server" />
<asp:Label ID="Label1" runat="server" />
<asp:Label ID="lb_State" runat="server" />
<asp:LinkButton ID="lb_OpenClose" runat="server" />
<asp:Label ID="lb_PaperLimitingTime" runat="server" />
<asp:Label ID="lb_Minite" runat="server" />
<asp:HyperLink ID="hl_Modify" runat="server" />
<asp:LinkButton ID="lb_Delete" runat="server" OnCommand="lb_Delete_Command" />
<asp:HyperLink ID="hl_TestPaper" runat="server" />
<asp:LinkButton ID="lbtn_ShowKetCondition" runat="server" />
<asp:HyperLink ID="hl_Mark" runat="server" />
<asp:LinkButton ID="FirstPageTb_e_OffLineJob" runat="server" />
<asp:LinkButton ID="PreviousPageTb_e_OffLineJob" runat="server" />
<asp:LinkButton ID="NextPageTb_e_OffLineJob" runat="server" />
<asp:LinkButton ID="LastPageTb_e_OffLineJob" runat="server" />
<asp:Label ID="PageInfoTb_e_OffLineJob" runat="server" />
<asp:Button ID="PageGoTb_e_OffLineJob" runat="server" />
<asp:HyperLink ID="btn_AddExercise" runat="server" />
<asp:Button ID="btn_Refresh" runat="server" OnClick="btn_Refresh_Click" />
