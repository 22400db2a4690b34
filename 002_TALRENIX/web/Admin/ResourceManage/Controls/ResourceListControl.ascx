<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_ResourceManage_Controls_ResourceListControl" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/ResourceManage/Controls/DropDownControl.ascx" TagName="DropDownControl" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/ResourceManage/Controls/InheritDropDownControl.ascx" TagName="InheritDropDownControl" TagPrefix="uc1" %>
<p>
    <asp:RadioButton ID="rbtMy" runat="server" GroupName="ResourceSource" Text="我的文件夹" Checked="true" AutoPostBack="true" OnCheckedChanged="rbtMy_CheckedChanged" />
    <uc1:DropDownControl ID="DropDownControl1" runat="server" AutoPostBack="true" />
    <asp:RadioButton ID="rbtInherit" runat="server" GroupName="ResourceSource" Text="继承的文件夹" AutoPostBack="true" OnCheckedChanged="rbtInherit_CheckedChanged" />
    <uc1:InheritDropDownControl ID="InheritDropDownControl1" runat="server" AutoPostBack="true" />
</p>
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
    <asp:View ID="Browse" runat="server">
        <cc1:CustomGridView ID="gv_Resources" runat="server" AutoGenerateColumns="false" CustomAllowPaging="false"
            OnRowDataBound="gv_Resources_RowDataBound" OnRowEditing="gv_Resources_RowEditing" OnRowCancelingEdit="gv_Resources_RowCancelingEdit"
            OnRowDeleting="gv_Resources_RowDeleting" OnRowUpdating="gv_Resources_RowUpdating">
            <Columns>
                <asp:TemplateField HeaderText="序号" />
                <asp:TemplateField HeaderText="文件名">
                    <ItemTemplate><asp:Label ID="lbFileName" runat="server" Text='<%# Eval("Name") %>' /></ItemTemplate>
                    <EditItemTemplate>
                        <asp:TextBox ID="txtFilename" runat="server" Text='<%# Eval("Name") %>' /><asp:Label ID="lbExtension" runat="server" />
                        <asp:RequiredFieldValidator ID="rfvFileName" runat="server" ControlToValidate="txtFilename" Text="*" />
                        <asp:RegularExpressionValidator ID="rev_FileName3" runat="server" ControlToValidate="txtFilename" ValidationExpression="[^\\/:*?&quot;&lt;&gt;|]+" Text="*" />
                        <asp:HiddenField ID="lbFileNameComparison" runat="server" Value='<%# Eval("Name") %>' />
                    </EditItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="CreationTime" HeaderText="创建时间" ReadOnly="true" />
                <asp:HyperLinkField DataNavigateUrlFields="AbstractUrl" DataTextField="AbstractUrl" HeaderText="地址" Target="_blank" />
                <asp:CommandField ShowEditButton="true" EditText="重命名" UpdateText="确定" CancelText="取消" />
                <asp:TemplateField>
                    <ItemTemplate><asp:LinkButton ID="lbDelete" runat="server" CommandName="Delete" Text="删除" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </cc1:CustomGridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </asp:View>
    <asp:View ID="Select" runat="server">
        <asp:GridView ID="gv_ResourceAndRadio" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><input type="radio" name="resource" title='<%# Eval("AbstractUrl") %>' onclick="radioClick(this)" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Name" HeaderText="文件名" />
                <asp:BoundField DataField="CreationTime" HeaderText="创建时间" />
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet2" runat="server" />
    </asp:View>
</asp:MultiView>
