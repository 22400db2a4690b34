<%@ Control Language="C#" AutoEventWireup="true" Inherits="Address_Ascx_CategoryList" %>
<ul>
    <li><a href="addright.aspx?Moor=3" target="mainFrame"><asp:Label ID="AllLabel" runat="server" /></a></li>
    <li><a href="addright.aspx?Moor=1" target="mainFrame"><asp:Label ID="MyStudentLabel" runat="server" /></a></li>
    <li><a href="addright.aspx?Moor=2" target="mainFrame">我的老师</a></li>
    <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
        <ItemTemplate>
            <li>
                <a href='addright.aspx?CateGoryID=<%# Eval("CateGoryID") %>' target="mainFrame"><%# Eval("CateGoryName") %> (<%# Eval("Contacts") %>)</a>
                <a href='CategoryInfo.aspx?Op=edit&amp;CateGoryID=<%# Eval("CateGoryID") %>' target="mainFrame">修改</a>
                <asp:LinkButton ID="DelLinkButton" runat="server" CommandName="del" CommandArgument='<%# Eval("CateGoryID") %>' Text="删除" OnClientClick="return confirm('确定删除？');" />
            </li>
        </ItemTemplate>
    </asp:Repeater>
</ul>
