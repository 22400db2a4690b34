using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// Every view under Admin/ opens for the administrator signed in at Admin/login.aspx,
    /// with the query string that the site's links give it, without a server error (none of them
    /// reads the academic-affairs Oracle database).
    /// </summary>
    [Collection("Site")]
    public class AdminPagesTests
    {
        // the query string that the links and redirects of the site give a view; the rows 2861 are
        // those of the block "views of Admin" of Seed.sql
        static readonly Dictionary<string, string> Queries = new Dictionary<string, string>
        {
            { "Admin/CMS/Catalog/default.aspx", "catalogid=1&roleid=1" },
            { "Admin/CMS/Catalog/view.aspx", "op=edit&id=2&parentid=1&roleid=1" },
            { "Admin/CMS/CatalogType/view.aspx", "op=edit&id=1" },
            { "Admin/CMS/Edit.aspx", "CatalogID=2&PostID=2861" },
            { "Admin/CMS/Post/ManagePost.aspx", "CatalogID=2" },
            { "Admin/CMS/Post/PostOrder.aspx", "CatalogID=2" },
            { "Admin/CMS/Post/QuickEditPost.aspx", "CatalogID=2&PostID=2861" },
            { "Admin/CMS/Post/delete.aspx", "CatalogID=2&PostID=2861&From=QuickPublish" },
            { "Admin/CMS/PostView.aspx", "CatalogID=2&PostID=2861" },
            { "Admin/CMS/delete.aspx", "CatalogID=2&PostID=2861" },
            { "Admin/Chat/ChatArea.aspx", "ChatPlanID=2861" },
            { "Admin/Chat/ChatPlanEdit.aspx", "ChatPlanID=2861" },
            { "Admin/Chat/ChatPlanView.aspx", "ChatPlanID=2861" },
            { "Admin/Controls/CatalogTree.ascx", "catalogid=2" },
            { "Admin/CoursewareManager/Control/QuestionEdit.ascx", "CoursewareID=1&QuestionID=2861" },
            { "Admin/CoursewareManager/Control/QuestionList.ascx", "CoursewareID=1" },
            { "Admin/CoursewareManager/VideoAds/SetCoursesForAds.aspx", "VideoAdsID=2861" },
            { "Admin/CoursewareManager/VideoAds/VideoAdsDetail.aspx", "VideoAdsID=2861&VideoAdsType=1" },
            { "Admin/Evaluation/Distribute/DistributePlate.aspx", "PlateID=2861" },
            { "Admin/Evaluation/edit/PlateInfo.aspx", "PlateID=2861" },
            { "Admin/ExResource/ResExchangeHistory.aspx", "ResourceID=2861" },
            { "Admin/ExResource/ResourceEditor.aspx", "ResourceID=2861" },
            { "Admin/Function/URL/View.aspx", "op=edit&id=1&groupid=1" },
            { "Admin/Inquiry/Default.aspx", "ResourceType=R1" },
            { "Admin/Inquiry/InterFace.aspx", "url=~/Inquiry/view.aspx?QueryID=2861&mode=preview" },
            { "Admin/Inquiry/QueryArea/R1_Area.aspx", "QueryID=2861" },
            { "Admin/Inquiry/QueryArea/R4_Area.aspx", "QueryID=2861" },
            { "Admin/Inquiry/Resources/Rx_Inquirys.aspx", "ResourceCode=23859035-dd61-4c02-ab27-59190abbc524&ResourceType=R1" },
            { "Admin/Inquiry/Tb_r_QueryPublishObject/Dispatcher.aspx", "ResourceType=R1&QueryID=2861&Op=modify&RetType=1" },
            { "Admin/Inquiry/Tb_r_QueryPublishObject/Controlers/Rx.aspx", "ResourceType=R1&QueryID=2861&Op=modify&RetType=1" },
            { "Admin/Inquiry/manager.aspx", "QueryID=2861&ReturnUrl=~/Admin/Inquiry/Default.aspx?ResourceType=R1" },
            { "Admin/Interactive/GroupType/Detail.aspx", "Op=edit&ID=2861" },
            { "Admin/Interactive/InteractiveTemplate/Detail.aspx", "Op=edit&ID=2861" },
            { "Admin/Interactive/Notice/Detail.aspx", "Op=edit&ID=2861" },
            { "Admin/Log/FunctionTypeAppoint.aspx", "FunctionTypeID=1" },
            { "Admin/Log/FunctionTypeEdit.aspx", "FunctionTypeID=1" },
            { "Admin/Log/OperationTypeEdit.aspx", "OperationType=101" },
            { "Admin/MallManage/Mall_e_PointItemEdit.aspx", "PointItemId=1" },
            { "Admin/MallManage/Mall_e_PointUnitEdit.aspx", "PointUnitCode=Times" },
            { "Admin/MallManage/Mall_r_PointsRuleDetailEdit.aspx", "RuleID=1" },
            { "Admin/Role/Catalog/Default.aspx", "roleid=1" },
            { "Admin/Role/Default.aspx", "roleid=1" },
            { "Admin/Role/Environment/Default.aspx", "roleid=1" },
            { "Admin/Role/FunctionGroup/Default.aspx", "roleid=1" },
            { "Admin/Site/Config/Controltype/policy/View.aspx", "ownerid=2861" },
            { "Admin/Site/Config/Controltype/view.aspx", "op=edit&id=2861" },
            { "Admin/Site/Config/Paths/view.aspx", "op=edit&id=2861" },
            { "Admin/Site/Config/Usercontrol/view.aspx", "op=edit&id=2861" },
            { "Admin/Site/Environment/view.aspx", "op=edit&id=1" },
            { "Admin/Site/EnvironmentType/view.aspx", "op=edit&id=1" },
            { "Admin/Site/FunctionType/view.aspx", "op=edit&id=1" },
            { "Admin/Site/Personalization/Designer.aspx", "id=2861&type=1" },
            { "Admin/Site/Style/view.aspx", "op=edit&id=1" },
            { "Admin/Site/Template/view.aspx", "op=edit&id=1" },
            { "Admin/Site/UserRole/View.aspx", "op=edit&id=1&roleid=1" },
            { "Admin/StaDataExport/DataExport.aspx", "FunId=CourseStudent" },
            { "Admin/StaDataExport/Download.aspx", "id=2861" },
            { "Admin/User/Default.aspx", "roleid=1" },
            { "Admin/User/View.aspx", "id=1&op=edit&roleid=1&self=1" },
        };

        readonly SiteFixture site;

        public AdminPagesTests(SiteFixture site)
        {
            this.site = site;
        }

        // the status and the text of an answer, redirects not followed; nginx answers 502 until the
        // FastCGI server behind it has started, so that answer is asked again for a while
        internal static Tuple<int, string> Request(string url, string form = null)
        {
            Tuple<int, string> answer = RequestOnce(url, form);
            for (int wait = 0; answer.Item1 == 502 && wait < 60; wait++)
            {
                System.Threading.Thread.Sleep(2000);
                answer = RequestOnce(url, form);
            }
            return answer;
        }

        static Tuple<int, string> RequestOnce(string url, string form)
        {
            using (HttpWebResponse response = SiteFixture.GetNoRedirect(url, null, form))
                return Tuple.Create((int)response.StatusCode, SiteFixture.Text(response));
        }

        [Fact]
        public void EveryAdminView_OpensForTheAdministrator_WithoutAServerError()
        {
            // as the frames of Admin/index.aspx do, the top frame comes first and sets the environment
            // of the administrator's role; the personalization's tools (a control that no page holds)
            // come last, after the personalization page has the administrator impersonate its sample
            // student: without one they send him to sign in, which ends the session
            List<string> views = SiteFixture.Views("Admin");
            string[] first = { "Admin/Top.aspx" }, last = { "Admin/Personalization/Default.aspx", "Admin/Personalization/Controls/WebPartModifyTools.ascx" };
            views = first.Concat(views.Except(first).Except(last)).Concat(last).ToList();
            List<string> errors = site.ServerErrors(site.SignInAdministrator(), views, Queries);
            // the personalization's history asks the personalization provider, a PersonalizationProvider
            // of System.Web's web parts, which Mono's System.Web lacks: it may fail there, and only there
            errors.RemoveAll(e => e.StartsWith("Admin/Site/Personalization/History.aspx: 500 System.TypeLoadException"));
            Assert.True(views.Count > 100, "only " + views.Count + " views");
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        // a point unit saved with another code typed into its code box: the unit that was opened takes the new name
        [Fact]
        public void PointUnit_SavedWithAnotherCodeTyped_ChangesTheUnitThatWasOpened()
        {
            CookieContainer admin = site.SignInAdministrator();
            string code = SiteFixture.Unique("U"), edit = "Admin/MallManage/Mall_e_PointUnitEdit.aspx";
            site.Post(edit, admin, site.Page(edit, admin), "txtPointUnitCode", code, "txtPointUnitName", "页", "txtRemark", "", "btnEdit", "添加");
            string opened = edit + "?PointUnitCode=" + code;
            Assert.Contains("积分单位信息修改成功", site.Post(opened, admin, site.Page(opened, admin),
                "txtPointUnitCode", code + "X", "txtPointUnitName", "篇", "txtRemark", "", "btnEdit", "修改"));
            Assert.Equal("篇", SiteFixture.Value(site.Page(opened, admin), "txtPointUnitName"));
        }
    }
}
