<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_StudentSchoolList" %>
<ul>
    <asp:DataList ID="DataListStudentSchoolList" runat="server" RepeatLayout="Flow" OnItemDataBound="DataListStudentSchoolList_ItemDataBound">
        <ItemTemplate>
            <li id="liItem" runat="server">
                <asp:LinkButton ID="LinkButtonStudentSchoolInfo" runat="server" OnClick="LinkButtonStudentSchoolInfo_Click"
                    CommandArgument='<%# Container.ItemIndex %>'
                    Text='<%# GetSpecialityName((int)Eval("LevelID"), (int)Eval("SpecialityID")) %>' />
            </li>
        </ItemTemplate>
    </asp:DataList>
    <li id="ECli" runat="server"><a class="<%= getECcss() %>" href="<%= ResolveUrl("~/ECStudentCenter/default.aspx") %>" target="_top">电子商务课程</a></li>
</ul>
