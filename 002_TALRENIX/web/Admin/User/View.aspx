<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_User_Function_View" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" ClientIDMode="AutoID" Title="用户" %>
<%@ Register Src="~/Admin/Controls/TreeNavigationTool.ascx" TagName="TreeNavigationTool" TagPrefix="uc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><uc1:TreeNavigationTool ID="TreeNavigationTool1" runat="server" QueryKey="roleid" UrlFormat="~/Admin/User/Default.aspx?roleid={0}" /> &gt; <%= Operator %>用户</p>
    <asp:DetailsView ID="dvRole" runat="server" AutoGenerateRows="false" DataSourceID="ObjectDataSourceSite_Role" DataKeyNames="UserID" OnDataBound="dvRole_DataBound">
        <Fields>
            <asp:BoundField DataField="LoginName" HeaderText="登录名" />
            <asp:BoundField DataField="RealName" HeaderText="姓名" />
            <asp:TemplateField HeaderText="密码">
                <ItemTemplate>******</ItemTemplate>
                <EditItemTemplate>
                    <asp:TextBox ID="TextBoxPassWord" runat="server" TextMode="Password" Text='<%# GetDecPassword((string)Eval("PassWord")) %>' />
                    确认：<asp:TextBox ID="TextBoxPassWord2" runat="server" TextMode="Password" />
                    <asp:CompareValidator ID="CompareValidatorPassWord" runat="server" ControlToValidate="TextBoxPassWord2" ControlToCompare="TextBoxPassWord" Text="两次密码不一致" />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:TextBox ID="TextBoxPassWord" runat="server" TextMode="Password" />
                    确认：<asp:TextBox ID="TextBoxPassWord2" runat="server" TextMode="Password" />
                    <asp:CompareValidator ID="CompareValidatorPassWord" runat="server" ControlToValidate="TextBoxPassWord2" ControlToCompare="TextBoxPassWord" Text="两次密码不一致" />
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Email" HeaderText="电子邮件" />
            <asp:BoundField DataField="Telphone" HeaderText="电话" />
            <asp:BoundField DataField="Description" HeaderText="说明" />
            <asp:TemplateField HeaderText="状态">
                <ItemTemplate><%# Convert.ToInt32(Eval("Status")) == 1 ? "启用" : "禁用" %></ItemTemplate>
                <EditItemTemplate>
                    <asp:RadioButtonList ID="rbtnlistState" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Eval("Status") %>'>
                        <asp:ListItem Value="1" Text="启用" /><asp:ListItem Value="0" Text="禁用" />
                    </asp:RadioButtonList>
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:RadioButtonList ID="rbtnlistState" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="1" Text="启用" Selected="True" /><asp:ListItem Value="0" Text="禁用" />
                    </asp:RadioButtonList>
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" Text="确认删除此用户？" />
                    <asp:ImageButton ID="ImageButtonDeleteOk" runat="server" CommandName="Delete" AlternateText="删除" style="display:none" />
                </ItemTemplate>
                <EditItemTemplate><asp:ImageButton ID="ImageButtonUpdateOk" runat="server" CommandName="Update" AlternateText="保存" style="display:none" /></EditItemTemplate>
                <InsertItemTemplate><asp:ImageButton ID="ImageButtonInsertOk" runat="server" CommandName="Insert" AlternateText="保存" style="display:none" /></InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:ObjectDataSource ID="ObjectDataSourceSite_Role" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Security.UserLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Security.User"
        SelectMethod="GetUserByID" InsertMethod="Save" UpdateMethod="Save" DeleteMethod="Remove"
        OnInserting="ObjectDataSourceSite_Role_Inserting" OnUpdating="ObjectDataSourceSite_Role_Updating" OnDeleting="ObjectDataSourceSite_Role_Deleting"
        OnInserted="ObjectDataSourceSite_Role_Save" OnUpdated="ObjectDataSourceSite_Role_Save" OnDeleted="ObjectDataSourceSite_Role_Save">
        <SelectParameters>
            <asp:QueryStringParameter Name="userID" QueryStringField="id" Type="Int32" DefaultValue="0" />
        </SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
