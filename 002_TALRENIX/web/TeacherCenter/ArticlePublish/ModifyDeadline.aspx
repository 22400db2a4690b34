<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_ArticlePublish_ModifyDeadline" %>
<%@ Register TagPrefix="lms" Namespace="TALRENIX.LMS.Controls.Public" Assembly="TALRENIX.LMS.Controls" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>修改截止时间</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>院校：<asp:DropDownList ID="ddlUniversity" runat="server" />
        信息栏目：<asp:DropDownList ID="ddlArticleColumns" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlArticleColumns_SelectedIndexChanged" />
        资料类型：<asp:DropDownList ID="ddlArticleType" runat="server" OnSelectedIndexChanged="ddlArticleType_SelectedIndexChanged" /></p>
        <p>标题：<asp:TextBox ID="txtMainHead" runat="server" />
        发布时间：<asp:TextBox ID="txtBeginDate" runat="server" /> - <asp:TextBox ID="txtEndDate" runat="server" />
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" /></p>
        <asp:GridView ID="gw_Article" runat="server" AutoGenerateColumns="false" DataKeyNames="ArticleID">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><asp:CheckBox ID="ChkOption" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField HeaderText="标题" DataField="MainHead" />
                <asp:BoundField HeaderText="开始日期" DataField="BeginDate" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:BoundField HeaderText="截止日期" DataField="EndDate" DataFormatString="{0:yyyy-MM-dd}" />
            </Columns>
        </asp:GridView>
        <p><lms:CheckBoxsController ID="CheckBoxsController1" runat="server" Visible="false" />
        截止时间改为：<asp:TextBox ID="txtModDate" runat="server" Visible="false" />
        <asp:Button ID="btnChange" runat="server" Text="修改" Visible="false" OnClick="btnChange_Click" /></p>
    </form>
</body>
</html>
