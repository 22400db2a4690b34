<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_AdsList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<script type="text/javascript">
    function setRadio(radio) {
        var inputs = document.getElementsByTagName('input');
        for (var i = 0; i < inputs.length; i++) if (inputs[i].type == 'radio' && inputs[i] != radio) inputs[i].checked = false;
    }
</script>
<asp:GridView ID="gw_VideoAds" runat="server" AutoGenerateColumns="false" DataKeyNames="VideoAdsID"
    OnRowCommand="gw_VideoAds_RowCommand" OnRowDeleting="gw_VideoAds_RowDeleting" OnRowDataBound="gw_VideoAds_RowDataBound">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate><asp:RadioButton ID="rb_Ads" runat="server" /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="VideoAdsTile" HeaderText="标题" />
        <asp:TemplateField HeaderText="类型">
            <ItemTemplate><%# Convert.ToInt32(Eval("VideoAdsType")) == 1 ? "位置广告" : "飞字广告" %></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="VideoAdsContent" HeaderText="内容" />
        <asp:BoundField DataField="AdsLink" HeaderText="链接" />
        <asp:BoundField DataField="CreateTime" HeaderText="创建时间" />
        <asp:TemplateField HeaderText="操作">
            <ItemTemplate>
                <a href='<%# ResolveUrl("~/Admin/CoursewareManager/VideoAds/VideoAdsDetail.aspx?VideoAdsID=" + Eval("VideoAdsID") + "&VideoAdsType=" + Eval("VideoAdsType")) %>'>修改</a>
                <a href='<%# ResolveUrl("~/Admin/CoursewareManager/VideoAds/SetCoursesForAds.aspx?VideoAdsID=" + Eval("VideoAdsID")) %>'>设置课程</a>
                <asp:LinkButton ID="lbtnDelete" runat="server" Text="删除" CommandName="delete" CommandArgument='<%# Eval("VideoAdsID") %>' OnClientClick="return confirm('确定删除吗？');" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
