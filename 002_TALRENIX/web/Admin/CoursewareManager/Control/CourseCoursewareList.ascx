<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Control_CourseCoursewareList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<asp:GridView ID="gw_Courseware" runat="server" AutoGenerateColumns="false" DataKeyNames="CoursewareID"
    OnRowCommand="gw_Courseware_RowCommand" OnRowDeleting="gw_Courseware_RowDeleting" OnRowEditing="gw_Courseware_RowEditing" OnRowCancelingEdit="gw_Courseware_RowCancelingEdit">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate><asp:CheckBox ID="chk_select" runat="server" Enabled='<%# GetEnabled(Convert.ToString(Eval("UniversityCode"))) %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="CoursewareName" HeaderText="课件名称" />
        <asp:TemplateField HeaderText="学校">
            <ItemTemplate><%# GetUniversityNameByCode(Convert.ToString(Eval("UniversityCode"))) %></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="课别">
            <ItemTemplate><%# getCoursewareTypeNameBycode(Convert.ToString(Eval("TypeCode"))) %></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="转码">
            <ItemTemplate><%# getTransCodeState(Convert.ToInt32(Eval("IsNeedTranCode")), Convert.ToInt32(Eval("TransCodeState"))) %></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="发布">
            <ItemTemplate><%# Convert.ToInt32(Eval("PromulgateState")) == 1 ? "已发布" : "已停止" %></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="排序">
            <ItemTemplate><asp:TextBox ID="txtOrder" runat="server" Width="40" Text='<%# Eval("PromulgateOrder") %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="操作">
            <ItemTemplate>
                <asp:LinkButton ID="lbtnStart" runat="server" Text="发布" CommandName="start" CommandArgument='<%# Eval("CoursewareID") %>' />
                <asp:LinkButton ID="lbtnStop" runat="server" Text="停止" CommandName="stop" CommandArgument='<%# Eval("CoursewareID") %>' />
                <asp:LinkButton ID="lbtnDelete" runat="server" Text="删除" CommandName="delete" CommandArgument='<%# Eval("CoursewareID") %>' OnClientClick="return confirm('确定删除吗？');" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="先修">
            <ItemTemplate>
                <asp:DropDownList ID="ddlIsPrePass" runat="server" SelectedValue='<%# Eval("IsPrePass") %>'>
                    <asp:ListItem Value="0" Text="否" />
                    <asp:ListItem Value="1" Text="是" />
                </asp:DropDownList>
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
