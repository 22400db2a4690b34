<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_GraduateManage_StudentApplyDegree" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><asp:Label ID="lblInfo" runat="server" ForeColor="Red" /></p>
    <h3>学位申请条件</h3>
    <asp:GridView ID="gvStudentDegree" runat="server" OnRowDataBound="gvStudentDegree_RowDataBound" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="name" HeaderText="条件" />
            <asp:BoundField DataField="mark" HeaderText="标准" />
            <asp:BoundField DataField="studentmark" HeaderText="您的成绩" />
            <asp:TemplateField HeaderText="是否符合">
                <ItemTemplate>
                    <asp:Label ID="LabelMeet" runat="server" Text="符合" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <h3>学位申请记录</h3>
    <asp:GridView ID="gvDegreeApply" runat="server" OnRowDataBound="gvDegreeApply_RowDataBound" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="batchcode" HeaderText="批次" />
            <asp:BoundField DataField="batchname" HeaderText="批次名称" />
            <asp:BoundField DataField="applystatusname" HeaderText="申请状态" />
            <asp:BoundField DataField="degreestatusname" HeaderText="学位状态" />
            <asp:BoundField DataField="datumpath" HeaderText="申请材料" />
        </Columns>
    </asp:GridView>
    <p><asp:Label ID="Label1" runat="server" Text="学位申请材料（zip 或 rar 压缩文件）：" />
       <input type="file" id="InputStudentApply" runat="server" />
       <asp:Button ID="btnSave" runat="server" Text="提交申请" OnClick="btnSave_Click" /></p>
</asp:Content>
