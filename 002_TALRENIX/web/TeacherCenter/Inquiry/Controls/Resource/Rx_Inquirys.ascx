<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_Resource_Rx_Inquirys" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<cc1:CustomGridView ID="GridView1" runat="server" OnRowDataBound="GridView1_RowDataBound" OnRowCommand="GridView1_RowCommand" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:LinkButton ID="lbDelete" runat="server" />
                <asp:HyperLink ID="lkEdit" runat="server" />
                <asp:HyperLink ID="lkView" runat="server" />
                <asp:HyperLink ID="lkView1" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</cc1:CustomGridView>
