/*
 * Checks the entity classes in memory, with no fixture. The tests cover the SQL filter text that
 * criteria objects build, enum parsing and label tables, child codes and roles on nodes and users,
 * the recent-access list's round trip through its cookie string, and the field mapping of a
 * sign-up user.
 */
using System;
using TALRENIX.LMS.BusinessEntities.CMS;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessEntities.NetSignUp;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessEntities.Pts;
using TALRENIX.LMS.BusinessEntities.RecentAccess;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.User;
using Xunit;

namespace TALRENIX.Tests
{
    public class EntitiesTests
    {
        [Fact]
        public void GroupChatCriteria_BuildsItsFilterWithQuotesAndWildcardsEscaped()
        {
            // Expected: each clause starts with " AND " so it can be appended to a WHERE. The
            // quote is doubled, and _ and % are bracketed so LIKE matches them literally. The
            // group name is filtered through a subquery on FI_Group.
            var criteria = new GroupChatCriteria { GroupID = 5, Status = 1, GroupName = "O'Brien_100%" };
            Assert.Equal(" AND [GroupID] = 5 AND [Status] = 1 AND [GroupID] IN (SELECT [GroupID] FROM [FI_Group] WHERE [GroupName] LIKE '%O''Brien[_]100[%]%')",
                criteria.ToCriteria());
            // With nothing set, the filter is empty.
            Assert.Equal("", new GroupChatCriteria().ToCriteria());
        }

        [Fact]
        public void MessageManageCriteria_SplitsDeletedFromValidAndTakesOnlyNumericTypes()
        {
            // Invalid maps to Status = 0, and Valid maps to Status != 0 rather than a single
            // value.
            var deleted = new MessageManageCriteria { Status = MessageStatusEnum.Invalid };
            Assert.Equal(" AND [Status] = 0", deleted.ToCriteria());

            var valid = new MessageManageCriteria { Status = MessageStatusEnum.Valid, Type = "1, 4", Title = "a'b" };
            // "1, 4" comes out as IN (1,4), with the space dropped, and the title's quote is
            // doubled.
            Assert.Equal(" AND [Status] != 0 AND [MessageType] IN (1,4) AND [MessageTitle] LIKE '%a''b%'", valid.ToCriteria());

            var injected = new MessageManageCriteria { Type = "1) OR (1=1" };
            // A type that is not a list of numbers throws instead of entering the SQL.
            Assert.Throws<ArgumentException>(() => injected.ToCriteria());
        }

        [Fact]
        public void StoredCodes_ParseAndMapToTheirMembersAndLabels()
        {
            // The names StudentKey and StudentNoKey parse to members equal in value to Student and
            // Elh, and "1" parses as a number to Teacher.
            Assert.Equal(UserTypeEnum.Student, (UserTypeEnum)Enum.Parse(typeof(UserTypeEnum), "StudentKey"));
            Assert.Equal(UserTypeEnum.Elh, (UserTypeEnum)Enum.Parse(typeof(UserTypeEnum), "StudentNoKey"));
            Assert.Equal(UserTypeEnum.Teacher, (UserTypeEnum)Enum.Parse(typeof(UserTypeEnum), "1"));
            Assert.Equal(HomeworkState.Finished, (HomeworkState)4);
            // The label tables are dictionaries keyed by status, so a cast number looks up its
            // label.
            Assert.Equal("未设比例", PtsEnums.PtsBatchStatusList[(PtsBatchStatus)1]);
            Assert.Equal("未计算", PtsEnums.PtsDetailStatusList[(PtsDetailStatus)2]);
        }

        [Fact]
        public void Node_NextChildCodeFollowsTheHighestChildAndRootRoleIsSysAdmin()
        {
            var top = new Catalog();
            // NextChildCode is one past the highest child code, zero-padded: with 01 and 03 the
            // next is 04, not 02.
            top.ChildNodes.Add(new Catalog { CatalogCode = "01" });
            top.ChildNodes.Add(new Catalog { CatalogCode = "03" });
            Assert.Equal("04", top.NextChildCode);
            // A node with no children gets its own code followed by 01.
            Assert.Equal("0101", new Catalog { CatalogCode = "01" }.NextChildCode);

            // Only the role with ParentNodeID 0 makes its user a system admin. The PK pairs the
            // column name RoleID with the role's ID.
            var admin = new User { MapRole = new Role { RoleID = 1, ParentNodeID = 0 } };
            var editor = new User { MapRole = new Role { RoleID = 2, ParentNodeID = 1 } };
            Assert.True(admin.IsSysAdmin);
            Assert.False(editor.IsSysAdmin);
            Assert.Equal(new System.Collections.Generic.KeyValuePair<string, object>("RoleID", 2), ((IReportPk)editor.MapRole).PK);
        }

        [Fact]
        public void RecentAccessList_KeepsTheLatestFirstWithoutRepeatsThroughItsCookieText()
        {
            var list = new RecentAccessList();
            list.Insert(new RecentAccessItem("A", "a.png", "/a", "1"));
            list.Insert(new RecentAccessItem("B", "b.png", "/b", "2"));
            // Inserting A again moves it to the front instead of adding a third entry, so the list
            // reads A, B.
            list.Insert(new RecentAccessItem("A", "a.png", "/a", "1"));

            // The list is rebuilt from its own cookie text, and an empty text gives an empty list.
            var read = new RecentAccessList(list.ConvertToString());
            Assert.Equal(2, read.RecentAccessItems.Count);
            Assert.Equal("A", read.RecentAccessItems[0].Title);
            Assert.Equal("/b", read.RecentAccessItems[1].Direction);
            Assert.Empty(new RecentAccessList("").RecentAccessItems);
        }

        [Fact]
        public void NetSignUpCommon_CopiesAndConvertsARegisteredUser()
        {
            // InitUserInfo with no argument makes a blank user, and with one it makes the copy
            // that is converted below.
            TALRENIX.LMS.BusinessEntities.NetSignUp.UserInfo user = NetSignUpCommon.InitUserInfo();
            user.NickName = "zhang";
            user.Sex = 2;
            user.Tel = "010-1";
            user.HomePhone = "unused";
            user.RegisterID = 7;
            user.SignupSourceId = 9;
            var fields = NetSignUpCommon.ConvertUserInfoToHashtable(NetSignUpCommon.InitUserInfo(user));
            Assert.Equal("zhang", fields["username"]);
            // Sex 2 comes out as the two-digit text "02".
            Assert.Equal("02", fields["sex"]);
            // homephone carries Tel, and the HomePhone value set above does not appear.
            Assert.Equal("010-1", fields["homephone"]);
            // signupsource comes out as 2, while signupsourceid carries the 9 that was set.
            Assert.Equal(2, fields["signupsource"]);
            Assert.Equal(9, fields["signupsourceid"]);
        }
    }
}
