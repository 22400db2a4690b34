<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_SubmitThesis" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>提交稿件</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <table>
            <tr><th>论题方向：</th><td><asp:Label ID="lblTitle" runat="server" /></td></tr>
            <tr><th>指导教师：</th><td><asp:Label ID="lblTrueName" runat="server" /></td></tr>
            <tr><th>当前环节：</th><td><asp:Label ID="lblTacheName" runat="server" /></td></tr>
            <tr><th>提交截止时间：</th><td><asp:Label ID="lblStuSubmitETime" runat="server" /></td></tr>
            <tr id="showCustomThesisTheme" runat="server"><th>自拟题目：</th><td><asp:Label ID="lblCustomThesisTheme" runat="server" /></td></tr>
            <tr id="showThesisTheme" runat="server"><th>论文题目：</th><td><asp:TextBox ID="txtThesisTheme" runat="server" /></td></tr>
            <tr><th>稿件：</th><td><asp:FileUpload ID="txtAddFile" runat="server" /> <asp:Button ID="btnSubmit" runat="server" Text="提交稿件" OnClick="btnSubmit_Click" /></td></tr>
        </table>
        <asp:Label ID="lblAlert" runat="server" ForeColor="Red" />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridView1_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="顺序">
                    <ItemTemplate>
                        <%# Eval("tacheindex") %>
                        <asp:Label ID="WriteTacheID" runat="server" Text='<%# Eval("writetacheid") %>' Visible="false" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="tachename" HeaderText="环节" />
                <asp:BoundField DataField="stusubmitbtime" HeaderText="开始提交时间" />
                <asp:BoundField DataField="stusubmitetime" HeaderText="提交截止时间" />
                <asp:BoundField DataField="ismust" HeaderText="是否必须" />
                <asp:BoundField DataField="alreadyreadwritenum" HeaderText="已评阅次数" />
                <asp:BoundField DataField="readwritenum" HeaderText="可评阅次数" />
                <asp:BoundField DataField="submitnum" HeaderText="提交次数" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
