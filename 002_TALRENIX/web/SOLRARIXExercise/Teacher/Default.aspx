<%@ Page Language="C#" AutoEventWireup="true" Inherits="Teacher_Default" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DropDownList ID="ddl_University" runat="server" OnSelectedIndexChanged="ddl_University_SelectedIndexChanged" AutoPostBack="true" OnDataBound="ddl_University_DataBound" />
    <asp:DropDownList ID="ddl_CourseName" runat="server" />
    <asp:DropDownList ID="ddl_ExerciseType" runat="server" />
    <asp:DropDownList ID="ddl_PaperMode" runat="server" />
    <asp:Button ID="Query" runat="server" OnClick="Query_Click" />
    <asp:Button ID="btn_AddExercise" runat="server" OnClick="btn_AddExercise_Click" />
    <asp:GridView ID="GV_ExerciseList" runat="server" OnRowDataBound="GV_ExerciseList_RowDataBound" OnPageIndexChanging="GV_ExerciseList_PageIndexChanging" AllowPaging="true" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Label ID="lb_State" runat="server" />
                    <asp:LinkButton ID="lb_OpenClose" runat="server" OnCommand="lb_OpenClose_Command" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
        <PagerTemplate>
            <asp:TextBox ID="PageGoIndexTb_e_OffLineJob" runat="server" />
        </PagerTemplate>
    </asp:GridView>
    <asp:LinkButton ID="lb_ExerciseName" runat="server" OnCommand="lb_ExerciseName_Command" />
    <asp:Label ID="Label2" runat="server" />
    <asp:Label ID="lab_PaperMode" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:LinkButton ID="lb_OpenClose" runat="server" />
    <asp:Label ID="lb_PaperLimitingTime" runat="server" />
    <asp:Label ID="lb_Minite" runat="server" />
    <asp:LinkButton ID="lb_Modify" runat="server" OnCommand="lb_Modify_Command" />
    <asp:LinkButton ID="lb_Delete" runat="server" OnCommand="lb_Delete_Command" />
    <asp:LinkButton ID="seePapers" runat="server" OnCommand="seePapers_Command" />
    <asp:LinkButton ID="LinkButton1" runat="server" />
    <asp:LinkButton ID="lb_StudentExercise" runat="server" OnCommand="lb_StudentExercise_Command" />
    <asp:LinkButton ID="FirstPageTb_e_OffLineJob" runat="server" />
    <asp:LinkButton ID="PreviousPageTb_e_OffLineJob" runat="server" />
    <asp:LinkButton ID="NextPageTb_e_OffLineJob" runat="server" />
    <asp:LinkButton ID="LastPageTb_e_OffLineJob" runat="server" />
    <asp:Label ID="PageInfoTb_e_OffLineJob" runat="server" />
    <asp:Button ID="PageGoTb_e_OffLineJob" runat="server" />
    <asp:ObjectDataSource ID="DS_ExerciseList" runat="server" OnSelecting="DS_ExerciseList_Selecting" />
    <asp:ObjectDataSource ID="DS_ExerciseType" runat="server" />
    <asp:ObjectDataSource ID="ods_UniversityList" runat="server" OnSelecting="ods_UniversityList_Selecting" />
    <asp:ObjectDataSource ID="DS_CourseName" runat="server" OnSelecting="DS_CourseName_Selecting" />
</asp:Content>
