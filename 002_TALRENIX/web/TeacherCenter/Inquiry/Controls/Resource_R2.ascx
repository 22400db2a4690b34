<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_Resource_R2" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<asp:DropDownList ID="UniversityCode" runat="server" />
<asp:TextBox ID="CourseName" runat="server" />
<asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
<cc1:CustomGridView ID="GridView1" runat="server" OnRowDataBound="GridView1_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:HyperLink ID="lkEdit" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</cc1:CustomGridView>
