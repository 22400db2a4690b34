<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Controls_StudentList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<asp:GridView ID="GridViewList" runat="server" />
<uc1:PageSet ID="PageSet1" runat="server" />
<asp:Literal ID="liStudentNumInfo" runat="server" />
<asp:DropDownList ID="ddl_Lcenter" runat="server" />
<asp:TextBox ID="txt_LCenterName" runat="server" OnTextChanged="txt_LCenterName_TextChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_StudentInfoType" runat="server">
    <asp:ListItem Value="1">用户名</asp:ListItem>
    <asp:ListItem Value="2">姓名</asp:ListItem>
</asp:DropDownList>
<asp:TextBox ID="txt_StudentInfo" runat="server" />
<asp:Button ID="btn_Search" runat="server" OnClick="btn_Search_Click" />
<asp:LinkButton ID="lbtnUnScore" runat="server" OnClick="lbtnUnScore_Click" />
<asp:LinkButton ID="lbtnSaveScore" runat="server" OnClick="lbtnSaveScore_Click" />
<asp:LinkButton ID="lbtnSubmitScore" runat="server" OnClick="lbtnSubmitScore_Click" />
