<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_GraduateManage_StudentApplyDegree" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="gvStudentDegree" runat="server" OnRowDataBound="gvStudentDegree_RowDataBound" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Label ID="LabelMeet" runat="server" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:GridView ID="gvDegreeApply" runat="server" OnRowDataBound="gvDegreeApply_RowDataBound" />
    <asp:Label ID="Label1" runat="server" />
    <input type="file" id="InputStudentApply" runat="server" />
    <asp:Label ID="lblInfo" runat="server" />
    <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
</asp:Content>
