<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_Resource_Rx" %>
<%@ Register TagPrefix="lms" Namespace="TALRENIX.LMS.Controls.Public" Assembly="TALRENIX.LMS.Controls" %>
<lms:CustomGridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridView1_RowDataBound">
    <Columns>
        <asp:BoundField HeaderText="资源类型" DataField="ResourceTypeName" />
        <asp:TemplateField><ItemTemplate><asp:HyperLink ID="lkEdit" runat="server" /></ItemTemplate></asp:TemplateField>
    </Columns>
</lms:CustomGridView>
