<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentCourseList" %>
<script type="text/javascript">
    function JumpToUniversity(url) { window.open(url); return false; }
</script>
<asp:MultiView ID="MultiView1" runat="server">
    <asp:View ID="View1" runat="server">
        <p><asp:Literal ID="liLevelSpecial" runat="server" /> 总学分：<asp:Literal ID="liTotalScore" runat="server" /></p>
        <div style="display:<%= ProcessIsShow %>"><asp:Literal ID="liProgress" runat="server" /> <asp:Literal ID="liTip" runat="server" /></div>
        <h4>在修课程</h4>
        <table>
            <asp:Repeater ID="dlInCourse" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><a href='<%# ResolveUrl("~/StudentCenter/ClassRoom.aspx?CourseID=" + Eval("CourseID")) %>' onclick="<%# goNorroVikOnline(Eval("CourseID").ToString(), Eval("Term").ToString()) %>"><%# Eval("CourseName") %></a></td>
                        <td><%# Eval("CreditHour") %></td>
                        <td><%# Eval("CourseName2").ToString() == "" ? "" : "<a href='" + ResolveUrl("~/StudentCenter/ClassRoom.aspx?CourseID=" + Eval("CourseID2")) + "'>" + Eval("CourseName2") + "</a>" %></td>
                        <td><%# Eval("CreditHour2") %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <h4>已结束课程</h4>
        <table>
            <asp:Repeater ID="dlEndCourse" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><a href='<%# ResolveUrl("~/StudentCenter/PassClassRoom.aspx?CourseID=" + Eval("CourseID")) %>'><%# Eval("CourseName") %></a></td>
                        <td><%# Eval("CreditHour") %></td>
                        <td><%# Eval("CourseName2").ToString() == "" ? "" : "<a href='" + ResolveUrl("~/StudentCenter/PassClassRoom.aspx?CourseID=" + Eval("CourseID2")) + "'>" + Eval("CourseName2") + "</a>" %></td>
                        <td><%# Eval("CreditHour2") %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </asp:View>
    <asp:View ID="View2" runat="server">
        <p><asp:Literal ID="LiSpecialityXN" runat="server" /></p>
        <p><asp:Literal ID="LiwtUser" runat="server" /></p>
    </asp:View>
</asp:MultiView>
