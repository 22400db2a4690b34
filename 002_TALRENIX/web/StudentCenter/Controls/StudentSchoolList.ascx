<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentSchoolList" %>
<asp:DataList ID="DataListStudentSchoolList" runat="server" OnItemDataBound="DataListStudentSchoolList_ItemDataBound">
    <ItemTemplate>
        <li id="liItem" runat="server"></li>
    </ItemTemplate>
</asp:DataList>
<asp:Label ID="ECli" runat="server" />
<asp:LinkButton ID="LinkButtonStudentSchoolInfo" runat="server" OnClick="LinkButtonStudentSchoolInfo_Click" />
