<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_SubmitStudent" %>
<asp:DropDownList ID="UniversityCodeList" runat="server" OnSelectedIndexChanged="UniversityCodeList_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="dropWriteBatchid" runat="server" OnSelectedIndexChanged="dropWriteBatchid_SelectedIndexChanged" AutoPostBack="true">
    <asp:ListItem Value=""></asp:ListItem>
</asp:DropDownList>
<asp:DropDownList ID="dropThemeId" runat="server" />
<asp:DropDownList ID="dropRecruitBatchId" runat="server" />
<asp:DropDownList ID="dropLcenterCode" runat="server" />
<asp:DropDownList ID="dropLevelid" runat="server" />
<asp:DropDownList ID="dropSpecialityid" runat="server" />
<asp:DropDownList ID="dropTeacherid" runat="server" />
<asp:TextBox ID="txtRealName" runat="server" />
<asp:Button ID="ibtnQuery" runat="server" OnClick="ibtnQuery_Click" />
<asp:LinkButton ID="lbtnImp" runat="server" OnClick="lbtnImp_Click" />
<asp:GridView ID="GridView1" runat="server" OnRowDataBound="GridView1_RowDataBound" OnPageIndexChanging="GridView1_PageIndexChanging" AllowPaging="true" AutoGenerateColumns="false">
    <PagerTemplate>
        <asp:Label ID="Label1" runat="server" />
        <asp:TextBox ID="TextBox1" runat="server" />
    </PagerTemplate>
</asp:GridView>
<asp:LinkButton ID="LinkButton1" runat="server" />
<asp:LinkButton ID="LinkButton2" runat="server" />
<asp:LinkButton ID="LinkButton3" runat="server" />
<asp:LinkButton ID="LinkButton4" runat="server" />
<asp:Label ID="Label1" runat="server" />
<asp:TextBox ID="TextBox1" runat="server" />
<asp:Button ID="Button1" runat="server" />
