<%@ Page Language="C#" AutoEventWireup="true" Inherits="Address_ContactInfo" %>
<%@ Register Src="~/StudentCenter/Controls/adsLargeLocation.ascx" TagName="adsLargeLocation" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>联系人</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%= ModeTitle %></h3>
        <asp:FormView ID="ContactFormView" runat="server" DataSourceID="ObjectDataSource1" DataKeyNames="ContactID" OnItemInserting="ContactFormView_ItemInserting" OnItemUpdating="ContactFormView_ItemUpdating" OnItemInserted="ContactFormView_ItemInserted" OnItemUpdated="ContactFormView_ItemUpdated" OnDataBound="ContactFormView_DataBound">
            <ItemTemplate>
                <table>
                    <tr><td>性别</td><td><%# Eval("Sex") %></td></tr>
                    <tr><td>生日</td><td><asp:Label ID="BirthDayLabel" runat="server" Text='<%# Eval("BirthDay", "{0:yyyy-MM-dd}") %>' /></td></tr>
                    <tr><td>用户名</td><td><%# Eval("UserName") %></td></tr>
                    <tr><td>姓名</td><td><%# Eval("RealName") %></td></tr>
                    <tr><td>Email</td><td><%# Eval("Email") %></td></tr>
                    <tr><td>QQ</td><td><%# Eval("QQ") %></td></tr>
                    <tr><td>手机</td><td><%# Eval("MobilePhone") %></td></tr>
                    <tr><td>办公电话</td><td><%# Eval("OfficePhone") %></td></tr>
                    <tr><td>家庭电话</td><td><%# Eval("HomePhone") %></td></tr>
                    <tr><td>传真</td><td><%# Eval("Fax") %></td></tr>
                    <tr><td>单位</td><td><%# Eval("Company") %></td></tr>
                    <tr><td>地址</td><td><%# Eval("Address") %></td></tr>
                    <tr><td>邮编</td><td><%# Eval("PostCode") %></td></tr>
                    <tr><td>博客</td><td><%# Eval("BlogUrl") %></td></tr>
                    <tr><td>院校</td><td><%# Eval("University") %></td></tr>
                    <tr><td>学习中心</td><td><%# Eval("Lcenter") %></td></tr>
                    <tr><td>专业</td><td><%# Eval("Speciality") %></td></tr>
                    <tr><td>批次</td><td><%# Eval("Batch") %></td></tr>
                    <tr><td>说明</td><td><%# Eval("Explain") %></td></tr>
                    <tr><td>备注</td><td><%# Eval("Remark") %></td></tr>
                </table>
            </ItemTemplate>
            <EditItemTemplate>
                <table>
                    <tr><td>用户名</td><td><asp:TextBox ID="UserNameTextBox" runat="server" Text='<%# Bind("UserName") %>' /></td></tr>
                    <tr><td>姓名</td><td><asp:TextBox ID="RealNameTextBox" runat="server" Text='<%# Bind("RealName") %>' /></td></tr>
                    <tr><td>Email</td><td><asp:TextBox ID="EmailTextBox" runat="server" Text='<%# Bind("Email") %>' /></td></tr>
                    <tr><td>QQ</td><td><asp:TextBox ID="QQTextBox" runat="server" Text='<%# Bind("QQ") %>' /></td></tr>
                    <tr><td>手机</td><td><asp:TextBox ID="MobilePhoneTextBox" runat="server" Text='<%# Bind("MobilePhone") %>' /></td></tr>
                    <tr><td>办公电话</td><td><asp:TextBox ID="OfficePhoneTextBox" runat="server" Text='<%# Bind("OfficePhone") %>' /></td></tr>
                    <tr><td>家庭电话</td><td><asp:TextBox ID="HomePhoneTextBox" runat="server" Text='<%# Bind("HomePhone") %>' /></td></tr>
                    <tr><td>传真</td><td><asp:TextBox ID="FaxTextBox" runat="server" Text='<%# Bind("Fax") %>' /></td></tr>
                    <tr><td>单位</td><td><asp:TextBox ID="CompanyTextBox" runat="server" Text='<%# Bind("Company") %>' /></td></tr>
                    <tr><td>地址</td><td><asp:TextBox ID="AddressTextBox" runat="server" Text='<%# Bind("Address") %>' /></td></tr>
                    <tr><td>邮编</td><td><asp:TextBox ID="PostCodeTextBox" runat="server" Text='<%# Bind("PostCode") %>' /></td></tr>
                    <tr><td>博客</td><td><asp:TextBox ID="BLogTextBox" runat="server" Text='<%# Bind("BlogUrl") %>' /></td></tr>
                    <tr><td>院校</td><td><asp:TextBox ID="UniversityTextBox" runat="server" Text='<%# Bind("University") %>' /></td></tr>
                    <tr><td>学习中心</td><td><asp:TextBox ID="LcenterTextBox" runat="server" Text='<%# Bind("Lcenter") %>' /></td></tr>
                    <tr><td>专业</td><td><asp:TextBox ID="SpecialityTextBox" runat="server" Text='<%# Bind("Speciality") %>' /></td></tr>
                    <tr><td>批次</td><td><asp:TextBox ID="BatchTextBox" runat="server" Text='<%# Bind("Batch") %>' /></td></tr>
                    <tr><td>说明</td><td><asp:TextBox ID="ExplainTextBox" runat="server" Text='<%# Bind("Explain") %>' /></td></tr>
                    <tr><td>备注</td><td><asp:TextBox ID="RemarkTextBox" runat="server" Text='<%# Bind("Remark") %>' /></td></tr>
                    <tr><td>性别</td><td><asp:RadioButtonList ID="SexRB" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Bind("Sex") %>'><asp:ListItem Value="男" Selected="True">男</asp:ListItem><asp:ListItem Value="女">女</asp:ListItem></asp:RadioButtonList></td></tr>
                    <tr><td>生日</td><td><asp:TextBox ID="BirthDayTextBox" runat="server" Text='<%# Bind("BirthDay", "{0:yyyy-MM-dd}") %>' /></td></tr>
                    <tr><td>联系组</td><td>
                        <asp:DataList ID="CateGoryRepeater" runat="server" DataSourceID="ObjectDataSourceGroupData" RepeatDirection="Horizontal">
                            <ItemTemplate>
                                <asp:CheckBox ID="CateGoryCheck" runat="server" Text='<%# Eval("CateGoryName") %>' Checked='<%# IsSelectCategory((int)Eval("CateGoryID")) %>' />
                                <asp:HiddenField ID="CateGoryHiddenField" runat="server" Value='<%# Eval("CateGoryID") %>' />
                            </ItemTemplate>
                        </asp:DataList>
                        新组：<asp:TextBox ID="CateGoryTextBox" runat="server" /></td></tr>
                    <tr><td colspan="2"><asp:HiddenField ID="UserIDHiddenField" runat="server" Value='<%# Bind("UserID") %>' /><asp:HiddenField ID="CreateTimeHiddenField" runat="server" Value='<%# Bind("CreateTime") %>' /></td></tr>
                </table>
            </EditItemTemplate>
            <InsertItemTemplate>
                <table>
                    <tr><td>用户名</td><td><asp:TextBox ID="UserNameTextBox" runat="server" /></td></tr>
                    <tr><td>姓名</td><td><asp:TextBox ID="RealNameTextBox" runat="server" /></td></tr>
                    <tr><td>Email</td><td><asp:TextBox ID="EmailTextBox" runat="server" /></td></tr>
                    <tr><td>QQ</td><td><asp:TextBox ID="QQTextBox" runat="server" /></td></tr>
                    <tr><td>手机</td><td><asp:TextBox ID="MobilePhoneTextBox" runat="server" /></td></tr>
                    <tr><td>办公电话</td><td><asp:TextBox ID="OfficePhoneTextBox" runat="server" /></td></tr>
                    <tr><td>家庭电话</td><td><asp:TextBox ID="HomePhoneTextBox" runat="server" /></td></tr>
                    <tr><td>传真</td><td><asp:TextBox ID="FaxTextBox" runat="server" /></td></tr>
                    <tr><td>单位</td><td><asp:TextBox ID="CompanyTextBox" runat="server" /></td></tr>
                    <tr><td>地址</td><td><asp:TextBox ID="AddressTextBox" runat="server" /></td></tr>
                    <tr><td>邮编</td><td><asp:TextBox ID="PostCodeTextBox" runat="server" /></td></tr>
                    <tr><td>博客</td><td><asp:TextBox ID="BLogTextBox" runat="server" /></td></tr>
                    <tr><td>院校</td><td><asp:TextBox ID="UniversityTextBox" runat="server" /></td></tr>
                    <tr><td>学习中心</td><td><asp:TextBox ID="LcenterTextBox" runat="server" /></td></tr>
                    <tr><td>专业</td><td><asp:TextBox ID="SpecialityTextBox" runat="server" /></td></tr>
                    <tr><td>批次</td><td><asp:TextBox ID="BatchTextBox" runat="server" /></td></tr>
                    <tr><td>说明</td><td><asp:TextBox ID="ExplainTextBox" runat="server" /></td></tr>
                    <tr><td>备注</td><td><asp:TextBox ID="RemarkTextBox" runat="server" /></td></tr>
                    <tr><td>性别</td><td><asp:RadioButtonList ID="SexRB" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="男" Selected="True">男</asp:ListItem><asp:ListItem Value="女">女</asp:ListItem></asp:RadioButtonList></td></tr>
                    <tr><td>生日</td><td><asp:TextBox ID="BirthDayTextBox" runat="server" /></td></tr>
                    <tr><td>联系组</td><td>
                        <asp:DataList ID="CateGoryRepeater" runat="server" DataSourceID="ObjectDataSourceGroupData" RepeatDirection="Horizontal">
                            <ItemTemplate>
                                <asp:CheckBox ID="CateGoryCheck" runat="server" Text='<%# Eval("CateGoryName") %>' Checked='<%# IsSelectCategory((int)Eval("CateGoryID")) %>' />
                                <asp:HiddenField ID="CateGoryHiddenField" runat="server" Value='<%# Eval("CateGoryID") %>' />
                            </ItemTemplate>
                        </asp:DataList>
                        新组：<asp:TextBox ID="CateGoryTextBox" runat="server" /></td></tr>
                </table>
            </InsertItemTemplate>
        </asp:FormView>
        <asp:Button ID="OkButton" runat="server" Text="确定" OnClick="OkButton_Click" />
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Address.AddressLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Address.Address_Contact"
            SelectMethod="Address_Contact_GetByContactID" InsertMethod="Address_Contact_Create" UpdateMethod="Address_Contact_Update" OnInserted="ObjectDataSource1_Inserted" OnUpdated="ObjectDataSource1_Updated">
            <SelectParameters>
                <asp:QueryStringParameter Name="contactID" QueryStringField="ContactID" Type="Int32" DefaultValue="0" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <asp:ObjectDataSource ID="ObjectDataSourceGroupData" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Address.AddressLogic" SelectMethod="Address_Category_GetByUserID" OnSelecting="ObjectDataSourceGroupData_Selecting">
            <SelectParameters>
                <asp:Parameter Name="userID" Type="Int32" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <uc1:adsLargeLocation ID="AdsLargeLocation1" runat="server" />
    </form>
</body>
</html>
