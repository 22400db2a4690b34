<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseWare_CourseWareList" %>
<asp:Label ID="tip" runat="server" Text="课件服务维护中，请稍后访问。" />
<asp:HyperLink ID="lBtnVirExp" runat="server" />
<asp:DataList ID="dlCourseware" runat="server" RepeatLayout="Table">
    <ItemTemplate>
        <%# ConfirmOtherCourseware(Eval("CoursewareID").ToString()) ? Eval("CoursewareName") : "<a href='" + ResolveUrl(GetUrl(Eval("CoursewareID").ToString(), Eval("CoursewareName").ToString(), Eval("CoursewareLocation").ToString())) + "' target='_blank'>" + Eval("CoursewareName") + "</a>" %>
        &nbsp;
        <%# Eval("CoursewareName2").ToString() == "" ? "" : "<a href='" + ResolveUrl(GetUrl(Eval("CoursewareID2").ToString(), Eval("CoursewareName2").ToString(), Eval("CoursewareLocation2").ToString())) + "' target='_blank'>" + Eval("CoursewareName2") + "</a>" %>
    </ItemTemplate>
</asp:DataList>
