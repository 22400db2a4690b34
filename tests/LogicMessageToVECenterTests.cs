/*
 * Unit tests of logic classes that run without a database. They cover path and query matching for
 * role URLs, tree building over an in-memory NodeLogic subclass, and DefaultManager's member
 * filter and association through a data access layer that records each call. They also cover the
 * upload check that reads a file's header bytes, the NetSignUp code conversions, and the names of
 * exercise types. The nested helpers override only the storage hooks, so the tested base-class
 * logic runs as it is.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.NetSignUp;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.DataAccess.SQLServer.Security;
using Xunit;

namespace TALRENIX.Tests
{
    public class LogicMessageToVECenterTests
    {
        [Fact]
        public void RoleLogic_UrlMatch_ComparesPathsAndTheRegisteredQuery()
        {
            // the path is compared without regard to case; a bare registered path matches any query
            Assert.True(RoleLogic.UrlMatch("/Admin/Site/View.aspx", "/admin/site/view.ASPX?op=edit&id=3"));
            // A path that differs only by its ending does not match, so the comparison covers the
            // whole path.
            Assert.False(RoleLogic.UrlMatch("/Admin/Site/View.aspx", "/Admin/Site/View2.aspx"));
            // each parameter of a registered query must be present with the same value
            Assert.True(RoleLogic.UrlMatch("/Admin/Dispatcher.aspx?ResourceType=R2", "/Admin/Dispatcher.aspx?QueryID=5&resourcetype=r2"));
            // A registered parameter whose value differs does not match.
            Assert.False(RoleLogic.UrlMatch("/Admin/Dispatcher.aspx?ResourceType=R2", "/Admin/Dispatcher.aspx?ResourceType=R1"));
            // A registered parameter that is missing from the request does not match.
            Assert.False(RoleLogic.UrlMatch("/Admin/Dispatcher.aspx?ResourceType=R2", "/Admin/Dispatcher.aspx"));
            // A null registered URL gives false and does not throw.
            Assert.False(RoleLogic.UrlMatch(null, "/Admin/Default.aspx"));
        }

        // Nodes held in memory stand for the rows of the node table; each read returns new nodes.
        class MemoryNodeLogic : NodeLogic
        {
            /// <summary>
            /// Stands in for the node table; Save adds to this list through doSave.
            /// </summary>
            public readonly List<Role> Rows = new List<Role>();
            /// <summary>
            /// First throws when no row has the ID, just as a read of a missing row would fail.
            /// </summary>
            public override Node GetNodeByID(int nodeID) { return Rows.First(r => r.NodeID == nodeID); }
            public override Node GetNodeByNodeCode(string nodeCode) { return Rows.First(r => r.NodeCode == nodeCode); }
            protected override void doSave(Node node) { Rows.Add((Role)node); }
            protected override void doRemove(Node node) { Rows.Remove((Role)node); }
            protected override Node[] doGetSubNodeIDList(int parentID, int[] stateFilter)
            {
                // Only children of the parent whose state is in the filter are returned, as new
                // Role objects, so the tree cannot alter the stored rows.
                return Rows.Where(r => r.ParentNodeID == parentID && stateFilter.Contains(r.State))
                    .Select(r => new Role { RoleID = r.RoleID, RoleCode = r.RoleCode, ParentNodeID = r.ParentNodeID, State = r.State }).ToArray();
            }
        }

        [Fact]
        public void NodeLogic_BuildsTreesOfEnabledNodesOrForManagersOfAll()
        {
            var logic = new MemoryNodeLogic();
            // The tree: root 1 has children 2 and 3, node 3 is disabled with state 0, and node 4
            // sits under 2.
            logic.Save(new Role { RoleID = 1, RoleCode = "01", ParentNodeID = 0, State = 1 });
            logic.Save(new Role { RoleID = 2, RoleCode = "0101", ParentNodeID = 1, State = 1 });
            logic.Save(new Role { RoleID = 3, RoleCode = "0102", ParentNodeID = 1, State = 0 });
            logic.Save(new Role { RoleID = 4, RoleCode = "010101", ParentNodeID = 2, State = 1 });

            // With true only enabled nodes are kept and the tree is built downward, so root 1 gets
            // [2] and node 2 gets [4].
            Node tree = logic.GetNodeTree(new Role { NodeID = 1, NodeCode = "01" }, true);
            Assert.Equal(new[] { 2 }, tree.ChildNodes.Select(n => n.NodeID));
            Assert.Equal(new[] { 4 }, tree.ChildNodes[0].ChildNodes.Select(n => n.NodeID));

            // one level only, with the disabled node; the next code follows the highest child code
            Node managed = logic.GetNodeTreeForManager(logic.GetNodeByNodeCode("01"), false);
            // The manager's tree keeps disabled node 3 too; the child codes are 0101 and 0102, so
            // the next child code is 0103.
            Assert.Equal(new[] { 2, 3 }, managed.ChildNodes.Select(n => n.NodeID));
            // Node 2's own child, node 4, is not loaded because the manager tree goes one level
            // deep.
            Assert.Empty(managed.ChildNodes[0].ChildNodes);
            Assert.Equal("0103", managed.NextChildCode);
        }

        // Records what the relation manager asks of the member table.
        class RecordingDataAccess : IDataAccess
        {
            public readonly List<string> Calls = new List<string>();
            public void Add(object obj) { Calls.Add("add " + ((RoleFunction)obj).RoleID); }
            public void Update(object obj) { Calls.Add("update"); }
            public void Delete(object obj) { Calls.Add("delete " + ((RoleFunction)obj).RoleFunctionID); }
            public object Query(object id) { return new RoleFunction { RoleFunctionID = (int)id }; }
            /// <summary>
            /// Records the filter and returns a single member, so GetAllMembers gives an array of
            /// one.
            /// </summary>
            public object[] Query(string filter) { Calls.Add("query" + filter); return new RoleFunction[] { new RoleFunction() }; }
            public object[] Query(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount) { recordCount = 0; return new RoleFunction[0]; }
        }

        class RoleFunctionManager : DefaultManager
        {
            /// <summary>
            /// Passes the managing role and the data access to the base, which builds the filters
            /// and forwards adds and deletes.
            /// </summary>
            public RoleFunctionManager(IReportPk manager, IDataAccess dal) : base(manager, dal) { }
            /// <summary>
            /// Association copies the manager's key into the member, which is why the recorded add
            /// shows "add 5" for role 5.
            /// </summary>
            protected override void doAssociate(IReportPk member) { ((RoleFunction)member).RoleID = (int)Manager.PK.Value; }
        }

        [Fact]
        public void DefaultManager_FiltersMembersByTheManagersKeyAndAddsOrDeletesThem()
        {
            var dal = new RecordingDataAccess();
            var role = new Role { RoleID = 5 };
            var manager = new RoleFunctionManager(role, dal);

            // The caller's filter is appended after the key condition, giving "AND RoleID=5 AND
            // FunctionGroupID=2".
            RoleFunction[] members = (RoleFunction[])manager.GetAllMembers("AND FunctionGroupID=2");
            Assert.Single(members);
            // a page may name the member table's key column itself
            role.KeyName = "OwnerRoleID";
            // An empty filter still leaves the separating space after the key condition, as the
            // trailing space in the expected call shows.
            manager.GetAllMembers("");
            manager.Associate(new RoleFunction());
            // The delete is recorded with the given member's RoleFunctionID, 9.
            manager.ReleaseAssociate(new RoleFunction { RoleFunctionID = 9 });
            // Reading by key goes through Query(object id), which records nothing, so it adds no
            // entry to Calls.
            Assert.Equal(9, ((RoleFunction)manager.GetMemberByPkValue(new RoleFunction { RoleFunctionID = 9 })).RoleFunctionID);

            // The calls must arrive in exactly this order, with the second query already using the
            // renamed key column.
            Assert.Equal(new[] { "query AND RoleID=5 AND FunctionGroupID=2", "query AND OwnerRoleID=5 ", "add 5", "delete 9" }, dal.Calls);
        }

        [Fact]
        public void NetSignUp_ChecksUploadsByTheirFileHeaderAndConvertsCodes()
        {
            // A fresh directory under the temp path keeps the files of each run apart, and the
            // finally block removes it.
            string dir = Path.Combine(Path.GetTempPath(), "netsignup-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string photo = Path.Combine(dir, "a.jpg");
                // Begins with JPEG header bytes, which agree with its .jpg extension.
                File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 0x00, 0x10 });
                string renamed = Path.Combine(dir, "b.jpg");
                // Begins with PNG signature bytes under a .jpg name, so the header and the
                // extension disagree.
                File.WriteAllBytes(renamed, new byte[] { 0x89, 0x50, 0x4E, 0x47 });
                string text = Path.Combine(dir, "c.txt");
                File.WriteAllText(text, "abc");

                // 1 means the header agrees with the extension, 0 that it does not, -1 is given
                // for the text file, and -2 for a file that does not exist.
                Assert.Equal(1, Net_StudentLogic.checkFileTypeIsExtName(photo));
                Assert.Equal(0, Net_StudentLogic.checkFileTypeIsExtName(renamed));
                Assert.Equal(-1, Net_StudentLogic.checkFileTypeIsExtName(text));
                Assert.Equal(-2, Net_StudentLogic.checkFileTypeIsExtName(Path.Combine(dir, "missing.jpg")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }

            // Converting sex code 2 to its form and back gives 2 again.
            Assert.Equal(2, NetSignUpCommonLogic.ConvertSex(TALRENIX.LMS.BusinessEntities.NetSignUp.NetSignUpCommon.ConvertSexCode(2)));
            // An empty value gives 1.
            Assert.Equal(1, NetSignUpCommonLogic.ConvertSex(""));
            // "y" gives 1 and "N" gives 0, so the check does not depend on letter case.
            Assert.Equal(1, NetSignUpCommonLogic.ConvertIsAdmitDegree("y"));
            Assert.Equal(0, NetSignUpCommonLogic.ConvertIsAdmitDegree("N"));
        }

        [Fact]
        public void ExerciseTypeNames_FollowTheExerciseTypeValues()
        {
            Assert.Equal("标准考试", Online_e_ExerciseLogic.GetExerciseTypeNameByValue((int)ExerciseType.StandardExam));
            Assert.Equal("课前自测", Online_e_ExerciseLogic.GetExerciseTypeNameByValue((int)ExerciseType.BeforeLearnTest));
            Assert.Equal("测试", Online_e_ExerciseLogic.GetExerciseTypeNameByValue((int)ExerciseType.Test));
            // A value that matches no exercise type gives the fallback text and no exception.
            Assert.Equal("未定义该作业类型", Online_e_ExerciseLogic.GetExerciseTypeNameByValue(9));
        }
    }
}
