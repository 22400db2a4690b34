<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_StudentPublicInfo" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="gvRepeaterCenter" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField HeaderText="序号" DataField="rownum" />
            <asp:BoundField HeaderText="资料名称" DataField="resourcename" />
            <asp:BoundField HeaderText="发布日期" DataField="Ftpdate" />
            <asp:BoundField HeaderText="附件" DataField="affix" />
            <asp:BoundField HeaderText="内容" DataField="content" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="xuhao" runat="server" />
    <asp:HyperLink ID="downloadfile" runat="server" Text="下载" />
</asp:Content>
