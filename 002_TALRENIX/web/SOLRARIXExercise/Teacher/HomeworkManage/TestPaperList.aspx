<%@ Page Language="C#" AutoEventWireup="true" Inherits="Teacher_PaperList" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<script runat="server">
    // Mono passes the query string to the select method as text: it takes a Guid
    protected void ds_PaperList_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        e.InputParameters["exerciseID"] = new Guid((string)e.InputParameters["exerciseID"]);
    }
</script>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="gv_PaperList" runat="server" DataSourceID="ds_PaperList" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField HeaderText="试卷" DataField="TestPaperName" />
            <asp:BoundField HeaderText="创建人" DataField="Creator" />
            <asp:BoundField HeaderText="创建时间" DataField="CreateTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" HtmlEncode="false" />
            <asp:HyperLinkField Text="预览" DataNavigateUrlFields="TestPaperId,ExerciseId" DataNavigateUrlFormatString="TestPaperPreview.aspx?TestPaperId={0}&amp;ExerciseId={1}" Target="_blank" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btn_Back" runat="server" Text="返回" OnClick="btn_Back_Click" />
    <asp:ObjectDataSource ID="ds_PaperList" runat="server" TypeName="SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.TestPaperLogic" SelectMethod="GetPaperListByExerciseID" OnSelecting="ds_PaperList_Selecting">
        <SelectParameters>
            <asp:QueryStringParameter Name="exerciseID" QueryStringField="ExerciseID" DbType="Guid" />
            <asp:Parameter Name="totalRecords" Type="Int32" Direction="Output" />
        </SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
