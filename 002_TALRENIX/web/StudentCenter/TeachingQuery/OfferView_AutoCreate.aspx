<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_OfferView_AutoCreate" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>录取通知书</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:FormView ID="FormViewOffer" runat="server">
            <ItemTemplate>
                <h1><%# Eval("University") %>录取通知书</h1>
                姓名：<%# Eval("StudentName") %><br />
                卡号：<%# Eval("OpenStuNo") %> 学号：<%# Eval("StudentCode") %><br />
                院校：<%# Eval("University") %>（<%# Eval("UniversityCode") %>）<br />
                层次：<%# Eval("LevelName") %> 专业：<%# Eval("SpecialityName") %> 学制：<%# Eval("SchoolSystem") %>年<br />
                入学批次：<%# Eval("RecruitBatchCode") %> 学籍批次：<%# Eval("SignDate") %><br />
                学习中心：<%# Eval("LcenterName") %>
            </ItemTemplate>
        </asp:FormView>
    </form>
</body>
</html>
