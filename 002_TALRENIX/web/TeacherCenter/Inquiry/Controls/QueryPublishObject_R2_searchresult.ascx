<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_QueryPublishObject_R2_searchresult" %>
<p>学习中心：<asp:TextBox ID="LCenterKey" runat="server" AutoPostBack="true" OnTextChanged="LCenterKey_TextChanged" />
<asp:DropDownList ID="ddlStudyCenter" runat="server" />
答卷时间：<asp:TextBox ID="TextBoxBeginTime" runat="server" /> - <asp:TextBox ID="TextBoxEndTime" runat="server" />
<asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
<asp:Button ID="btnOutput" runat="server" Text="全部显示" OnClick="btnOutput_Click" /></p>
<asp:GridView ID="gvList" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataSourceID="ObjectDataSourceTb_e_Query" OnRowDataBound="gvList_RowDataBound" OnPageIndexChanging="GridViewCmsCategory_PageIndexChanging">
    <Columns>
        <asp:BoundField HeaderText="序号" />
        <asp:BoundField HeaderText="用户名" DataField="UserName" />
        <asp:BoundField HeaderText="答卷时间" DataField="CreateTime" />
    </Columns>
    <PagerTemplate>
        <asp:LinkButton ID="lbPrev" runat="server" Text="上一页" CommandName="Page" CommandArgument="Prev" />
        <asp:LinkButton ID="lbNext" runat="server" Text="下一页" CommandName="Page" CommandArgument="Next" />
        <asp:TextBox ID="PageGoIndexTb_e_Query" runat="server" Columns="3" />
        <asp:LinkButton ID="lbGo" runat="server" Text="转到" CommandName="Page" CommandArgument="0" />
    </PagerTemplate>
</asp:GridView>
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_Query" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Inquiry.Tb_r_UserResourceQueryResultLogic"
    SelectMethod="GetPagedList" OnSelecting="ObjectDataSourceTb_e_Query_Selecting">
    <SelectParameters>
        <asp:Parameter Name="startRowIndex" Type="Int32" DefaultValue="0" />
        <asp:Parameter Name="maximumRows" Type="Int32" DefaultValue="2147483647" />
        <asp:Parameter Name="sortExpression" Type="String" />
        <asp:Parameter Name="criteria" Type="String" />
    </SelectParameters>
</asp:ObjectDataSource>
