<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_Evaluation" %>
<asp:Repeater ID="repeaterItems" runat="server">
    <ItemTemplate>
        <div><%# Eval("ItemName") %> <%# Eval("strLink") %></div>
    </ItemTemplate>
</asp:Repeater>
<asp:Literal ID="Literal1" runat="server" />
<asp:Label ID="LabelOther" runat="server" />
<textarea id="<%= getID("other") %>" style="<%= getVisible("isOther") %>"><%= HttpUtility.HtmlEncode(OtherText) %></textarea>
<input type="button" id="<%= getID("submit") %>" value="提交" style="<%= getVisible("viewSubmitBtn") %>" />
<input type="button" id="<%= getID("result") %>" value="查看结果" style="<%= getVisible("viewResultBtn") %>" />
