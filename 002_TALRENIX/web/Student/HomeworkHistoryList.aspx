<%@ Page Language="C#" AutoEventWireup="true" Inherits="Student_HomeworkHistoryList" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DetailsView ID="DetailsView1" runat="server" OnDataBound="DetailsView1_DataBound" AutoGenerateRows="false">
        <Fields>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Label ID="lblShowAnswerCondition" runat="server" />
                </ItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:DropDownList ID="DropDownList1" runat="server" />
    <asp:Label ID="lblShowAnswerCondition" runat="server" />
    <asp:GridView ID="GridView1" runat="server" OnRowDataBound="GridView1_RowDataBound" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Label ID="lblDescription" runat="server" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblDescription" runat="server" />
    <asp:Label ID="Label_ObjectiveScore" runat="server" />
    <asp:Label ID="Label_SubjectiveScore" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="lblSubmitTime" runat="server" />
    <asp:Label ID="lblMarkTime" runat="server" />
    <asp:HyperLink ID="hl_Review" runat="server" />
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" OnSelecting="ObjectDataSource1_Selecting" />
    <asp:ObjectDataSource ID="ObjectDataSource2" runat="server" />
    <asp:ObjectDataSource ID="ObjectDataSource3" runat="server" />
</asp:Content>
