<%@ Page Language="C#" AutoEventWireup="true" Inherits="ECStudentCenter_default" MasterPageFile="~/MasterPages/MPageOpenUser.master" %>
<%@ Register Src="~/Ascx/StudentSchoolList.ascx" TagName="StudentSchoolList" TagPrefix="uc1" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:StudentSchoolList ID="StudentSchoolList1" runat="server" />
    <asp:GridView ID="GridViewCourse" runat="server" AutoGenerateColumns="false" EmptyDataText="您还没有购买课程。">
        <Columns>
            <asp:BoundField HeaderText="课程名称" DataField="ProductName" />
            <asp:BoundField HeaderText="价格" DataField="Price" />
            <asp:BoundField HeaderText="购买日期" DataField="CreateDate" DataFormatString="{0:yyyy-MM-dd}" />
            <asp:BoundField HeaderText="备注" DataField="Remark" />
        </Columns>
    </asp:GridView>
</asp:Content>
