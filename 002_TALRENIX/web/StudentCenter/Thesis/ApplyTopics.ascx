<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ApplyTopics" %>
<asp:Label ID="lblPrompt" runat="server" />
<asp:DropDownList ID="ddlWritebatch" runat="server" OnSelectedIndexChanged="ddlWritebatch_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblWritebatchName" runat="server" />
<asp:Label ID="lblBatchcode" runat="server" />
<asp:Label ID="lblLcenter" runat="server" />
<asp:Label ID="lblLname" runat="server" />
<asp:Label ID="lblRealname" runat="server" />
<asp:Label ID="lblStudentcode" runat="server" />
<asp:Label ID="lblSname" runat="server" />
<table><tr id="apply1" runat="server"><td></td></tr></table>
<asp:Label ID="lblApplystate" runat="server" />
<asp:Label ID="lblStuapplyetime" runat="server" />
<table><tr id="selecttheme1" runat="server"><td></td></tr></table>
<asp:Label ID="lblSelectstate" runat="server" />
<asp:Label ID="lblStuSelectedMax" runat="server" />
<table><tr id="selecttheme2" runat="server"><td></td></tr></table>
<asp:Label ID="lblEndDate" runat="server" />
<asp:Label ID="txtTitle" runat="server" />
<asp:GridView ID="GridViewRusult" runat="server" OnRowDataBound="GridViewRusult_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:Label ID="id" runat="server" />
                <asp:Label ID="Prompt" runat="server" />
                <asp:Label ID="conditioncode" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="id" runat="server" />
<asp:Label ID="Prompt" runat="server" />
<asp:Label ID="conditioncode" runat="server" />
<asp:Label ID="lblRemark" runat="server" />
<table id="apply2" runat="server"><tr><td></td></tr></table>
<asp:Button ID="btnApplySave" runat="server" OnClick="btnApplySave_Click" />
<asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
<asp:GridView ID="GridView1" runat="server" OnRowCommand="GridView1_RowCommand" OnRowDataBound="GridView1_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:LinkButton ID="lbutUp" runat="server" />
                <asp:LinkButton ID="lbutDown" runat="server" />
                <asp:LinkButton ID="lbutDelete" runat="server" />
                <asp:LinkButton ID="lbutModify" runat="server" />
                <asp:TextBox ID="txtcustomtitle" runat="server" />
                <asp:Label ID="themeid1" runat="server" />
                <asp:TextBox ID="oldCustomtitle" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="themeid1" runat="server" />
<asp:TextBox ID="txtcustomtitle" runat="server" />
<asp:TextBox ID="oldCustomtitle" runat="server" />
<asp:LinkButton ID="lbutUp" runat="server" />
<asp:LinkButton ID="lbutDown" runat="server" />
<asp:LinkButton ID="lbutDelete" runat="server" />
<asp:LinkButton ID="lbutModify" runat="server" />
<asp:GridView ID="GridView2" runat="server" OnRowDataBound="GridView2_RowDataBound" OnPageIndexChanging="GridView2_PageIndexChanging" AllowPaging="true" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBox ID="chkSelect" runat="server" OnCheckedChanged="chkSelect_CheckedChanged" AutoPostBack="true" />
                <asp:Label ID="themeid2" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
    <PagerTemplate>
        <asp:TextBox ID="TextBox1" runat="server" />
    </PagerTemplate>
</asp:GridView>
<asp:Label ID="themeid2" runat="server" />
<asp:CheckBox ID="chkSelect" runat="server" />
<asp:LinkButton ID="LinkButton1" runat="server" />
<asp:LinkButton ID="LinkButton2" runat="server" />
<asp:LinkButton ID="LinkButton3" runat="server" />
<asp:LinkButton ID="LinkButton4" runat="server" />
<asp:Label ID="Label1" runat="server" />
<asp:TextBox ID="TextBox1" runat="server" />
<asp:Button ID="Button1" runat="server" />
<table id="selecttheme3" runat="server"><tr><td></td></tr></table>
<table><tr id="showCustomThesisTheme" runat="server"><td></td></tr></table>
<asp:TextBox ID="txtCustomThesisTheme" runat="server" />
<asp:Label ID="lbl" runat="server" />
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
<table id="studentTozheda" runat="server"><tr><td></td></tr></table>
<asp:Label ID="Label3" runat="server" />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Label ID="Label2" runat="server" />
