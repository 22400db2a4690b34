<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_SubmitStudent" %>
院校：<asp:DropDownList ID="UniversityCodeList" runat="server" OnSelectedIndexChanged="UniversityCodeList_SelectedIndexChanged" AutoPostBack="true" />
写作批次：<asp:DropDownList ID="dropWriteBatchid" runat="server" OnSelectedIndexChanged="dropWriteBatchid_SelectedIndexChanged" AutoPostBack="true">
    <asp:ListItem Value=""></asp:ListItem>
</asp:DropDownList>
论题：<asp:DropDownList ID="dropThemeId" runat="server" />
招生批次：<asp:DropDownList ID="dropRecruitBatchId" runat="server" />
学习中心：<asp:DropDownList ID="dropLcenterCode" runat="server" />
层次：<asp:DropDownList ID="dropLevelid" runat="server" />
专业：<asp:DropDownList ID="dropSpecialityid" runat="server" />
指导教师：<asp:DropDownList ID="dropTeacherid" runat="server" />
姓名：<asp:TextBox ID="txtRealName" runat="server" />
<asp:Button ID="ibtnQuery" runat="server" Text="查询" OnClick="ibtnQuery_Click" />
<asp:LinkButton ID="lbtnImp" runat="server" Text="导出" OnClick="lbtnImp_Click" />
<asp:GridView ID="GridView1" runat="server" OnRowDataBound="GridView1_RowDataBound" OnPageIndexChanging="GridView1_PageIndexChanging" AllowPaging="true">
    <PagerTemplate>
        <asp:Label ID="Label1" runat="server" />
        转到页：<asp:TextBox ID="TextBox1" runat="server" />
    </PagerTemplate>
</asp:GridView>
<asp:LinkButton ID="LinkButton1" runat="server" Text="首页" />
<asp:LinkButton ID="LinkButton2" runat="server" Text="上一页" />
<asp:LinkButton ID="LinkButton3" runat="server" Text="下一页" />
<asp:LinkButton ID="LinkButton4" runat="server" Text="尾页" />
<asp:Label ID="Label1" runat="server" />
转到页：<asp:TextBox ID="TextBox1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="转到" />
