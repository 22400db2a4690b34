<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Control_CoursewareList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<asp:GridView ID="gw_Courseware" runat="server" AutoGenerateColumns="false" DataKeyNames="CoursewareID">
    <Columns>
        <asp:BoundField DataField="CoursewareName" HeaderText="课件名称" />
        <asp:BoundField DataField="UniversityCode" HeaderText="学校" />
        <asp:BoundField DataField="TypeCode" HeaderText="课别" />
        <asp:BoundField DataField="FormatCode" HeaderText="格式" />
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
