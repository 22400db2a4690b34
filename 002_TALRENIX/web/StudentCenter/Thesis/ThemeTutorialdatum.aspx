<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ThemeTutorialdatum" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>论题指导资料</title>
</head>
<body>
    <form id="form1" runat="server">
        论题方向：<asp:Label ID="lblTheme" runat="server" /><br />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" EmptyDataText="没有论题指导资料">
            <Columns>
                <asp:BoundField HeaderText="资料标题" DataField="datumtitle" />
                <asp:BoundField HeaderText="资料内容" DataField="datumcontent" />
                <asp:TemplateField HeaderText="文件">
                    <ItemTemplate>
                        <asp:HyperLink ID="lnkDownload" runat="server" Text="下载" Target="_blank"
                            NavigateUrl='<%# "Download.aspx?str=" + Eval("savepath") + "&studentcode=" + TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.StudentCode %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
