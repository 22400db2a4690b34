/*
 * Stores and reads test papers in KingbaseES through ODBC and links them to exercises through
 * "online_r_ExerciseTestPaper". Add inserts the paper and its link row in one command text, and
 * Remove deletes papers found through that link table. GetById and GetTestPaperListByExerciseID
 * read papers joined to their links. Parameter arrays use the same cache-by-SQL pattern as the
 * exercise data access, and a private mapper builds entities from reader rows by column name.
 */
using System;
using System.Text;
using System.Data.Odbc;
using System.Data;

using TALRENIX.LMS.BusinessEntities.OnlineJob;

namespace TALRENIX.LMS.DataAccess.KingbaseES.OnlineJob
{
    /// <summary>
    /// Has no fields, so each method depends only on its arguments, the parameter cache and the
    /// connection strings.
    /// </summary>
    public class Online_e_TestPaperKingbaseES
    {
        public Online_e_TestPaperKingbaseES()
        {
        }
        /// <summary>
        /// 添加试卷
        /// </summary>
        public void Add(Online_e_TestPaper online_e_TestPaper,Guid ExerciseID)
        {

            // Two inserts are separated by a semicolon in one command. Markers 1 to 8 fill the
            // paper row, and markers 9 to 11 fill the link row. Both CreateTime values come from
            // getdate() and the link Status is fixed at 1, so none of these are parameters.
            string sql = @"insert into ""online_e_TestPaper""(""TestPaperId"",""TestPaperName"",""Mode"",""TestPaperContent"",""DisplayCount"",""DisplayTime"",""CreatorId"",""CreateTime"",""Creator"")" + "values(?,?,?,?,?,?,?,getdate(),?);" +
            @"insert into ""online_r_ExerciseTestPaper""(""ExerciseID"",""TestPaperID"",""Status"",""CreatorID"",""CreateTime"")" + "values(?,?,1,?,getdate())";

            OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sql);
            if (parameters == null)
            {
                // Eleven slots: eight for the paper insert in column order, then ExerciseID,
                // TestPaperID and CreatorID for the link insert.
                parameters = new OdbcParameter[]{
                    new OdbcParameter("?", OdbcType.UniqueIdentifier),
                    new OdbcParameter("?", OdbcType.NVarChar,200),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.Text),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.SmallDateTime),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.NVarChar,20),
                    new OdbcParameter("?", OdbcType.UniqueIdentifier),
                    new OdbcParameter("?", OdbcType.UniqueIdentifier),
                    new OdbcParameter("?", OdbcType.Int)};
                OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sql, parameters);
            }

            parameters[0].Value = online_e_TestPaper.TestPaperId;
            if (online_e_TestPaper.TestPaperName != null)
            {
                parameters[1].Value = online_e_TestPaper.TestPaperName;
            }
            else
            {
                parameters[1].Value = System.DBNull.Value;
            }
            parameters[2].Value = online_e_TestPaper.Mode;
            if (online_e_TestPaper.TestPaperContent != null)
            {
                parameters[3].Value = online_e_TestPaper.TestPaperContent;
            }
            else
            {
                parameters[3].Value = System.DBNull.Value;
            }
            parameters[4].Value = online_e_TestPaper.DisplayCount;
            // DisplayTime is bound as SmallDateTime without a MinValue check, so it is written
            // exactly as held.
            parameters[5].Value = online_e_TestPaper.DisplayTime;
            parameters[6].Value = online_e_TestPaper.CreatorId;
            if (online_e_TestPaper.Creator != null)
            {
                parameters[7].Value = online_e_TestPaper.Creator;
            }
            else
            {
                parameters[7].Value = System.DBNull.Value;
            }
            // ODBC markers cannot be reused by name, so TestPaperId and CreatorId are bound a
            // second time here for the link row.
            parameters[8].Value = ExerciseID;
            parameters[9].Value = online_e_TestPaper.TestPaperId;
            parameters[10].Value = online_e_TestPaper.CreatorId;

            OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, sql, parameters);
        }
        /// <summary>
        /// 删除试卷
        /// </summary>
        public void Remove(Guid ExerciseID)
        {
            // Deletes every paper linked to the given exercise. The link rows in
            // "online_r_ExerciseTestpaper" are not deleted by this statement.
            string sql = @"delete from ""online_e_TestPaper"" where  ""TestPaperId"" in ( select ""TestPaperId"" from  ""online_r_ExerciseTestpaper"" where ""ExerciseId"" = ?)";
            OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sql);
            if (parameters == null)
            {
                parameters = new OdbcParameter[] { new OdbcParameter("?", OdbcType.UniqueIdentifier)
										     };
                OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sql, parameters);
            }

            parameters[0].Value = ExerciseID;

            OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, sql, parameters);
        }

        #region 为首页考试获取考试数据创建
        /// <summary>
        /// 通过ID得到相应的数据实体
        /// </summary>
        public Online_e_TestPaper GetById(Guid testPaperId)
        {
            Online_e_TestPaper online_e_TestPaper = null;
            // The name is taken from the linked exercise's ExerciseName through an alias. Because
            // of the inner joins, a paper with no link or no exercise returns no row and the
            // method returns null.
            string sql = @"select A.""TestPaperId"",C.""ExerciseName"" as ""TestPaperName"",A.""Mode"",A.""TestPaperContent"",A.""DisplayCount"",A.""DisplayTime"",A.""CreatorId"",A.""CreateTime"",A.""Creator"" from ""online_e_TestPaper"" A inner join ""online_r_ExerciseTestpaper"" B on A.""Testpaperid"" = B.""Testpaperid"" inner join ""online_e_exercise"" C on B.""ExerciseId"" = C.""ExerciseId"" where A.""TestPaperId"" = ? ";

            OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sql);
            if (parameters == null)
            {
                parameters = new OdbcParameter[] { new OdbcParameter("?", OdbcType.UniqueIdentifier)
                                         };
                OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sql, parameters);
            }

            parameters[0].Value = testPaperId;
            using (OdbcDataReader reader = OdbcSpace.OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, sql, parameters))
            {
                // Only the first row is mapped, so a paper linked to several exercises takes the
                // name of whichever row the database returns first.
                if (reader.Read())
                {
                    online_e_TestPaper = KingbaseESOnline_e_TestPaperFromDataReader(reader);
                }
            }
            return online_e_TestPaper;

        }
        #endregion
        /// <summary>
        /// 获取试卷列表,这里只包括没有删除的数据。供练习引用试卷
        /// </summary>
        public DataTable GetTestPaperListByExerciseID(Guid ExerciseID)
        {
            // Also returns the link row's ExerciseTestpaperID, and sorts the rows by paper name.
            string sql = @" select A.""TestPaperId"",B.""ExerciseId"", A.""TestPaperName"", A.""Mode"", A.""TestPaperContent"",A.""DisplayCount"",A.""DisplayTime"", A.""CreatorId"",A.""CreateTime"",A.""Creator"", B.""ExerciseTestpaperID"" from ""online_e_TestPaper"" A inner join ""online_r_ExerciseTestPaper"" B on A.""TestpaperID"" = B.""TestpaperID"" where B.""ExerciseId"" = ?  order by A.""TestPaperName"" ";
            OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sql);
            if (parameters == null)
            {
                parameters = new OdbcParameter[] { new OdbcParameter("?", OdbcType.UniqueIdentifier)
										     };
                OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sql, parameters);
            }
            parameters[0].Value = ExerciseID;
            // The query runs on ConnectionString.LMSRead. The caller gets the first table of the
            // returned DataSet, which may have no rows.
            return OdbcSpace.OdbcHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, sql, parameters).Tables[0];
        }

        /// <summary>
        /// Reads columns by name, so GetById's aliased TestPaperName fills the entity's
        /// TestPaperName. Columns that are NULL are skipped.
        /// </summary>
        private Online_e_TestPaper KingbaseESOnline_e_TestPaperFromDataReader(OdbcDataReader reader)
        {
            Online_e_TestPaper online_e_TestPaperEntity = new Online_e_TestPaper();
            int i = reader.GetOrdinal("TestPaperId");
            if (!reader.IsDBNull(i))
                online_e_TestPaperEntity.TestPaperId = reader.GetGuid(i);
            int j = reader.GetOrdinal("TestPaperName");
            if (!reader.IsDBNull(j))
                online_e_TestPaperEntity.TestPaperName = reader.GetString(j);
            int k = reader.GetOrdinal("Mode");
            if (!reader.IsDBNull(k))
                online_e_TestPaperEntity.Mode = reader.GetInt32(k);
            int l = reader.GetOrdinal("TestPaperContent");
            if (!reader.IsDBNull(l))
                online_e_TestPaperEntity.TestPaperContent = reader.GetString(l);
            int m = reader.GetOrdinal("DisplayCount");
            if (!reader.IsDBNull(m))
                online_e_TestPaperEntity.DisplayCount = reader.GetInt32(m);
            int n = reader.GetOrdinal("DisplayTime");
            if (!reader.IsDBNull(n))
                online_e_TestPaperEntity.DisplayTime = reader.GetDateTime(n);
            int o = reader.GetOrdinal("CreatorId");
            if (!reader.IsDBNull(o))
                online_e_TestPaperEntity.CreatorId = reader.GetInt32(o);
            int p = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(p))
                online_e_TestPaperEntity.CreateTime = reader.GetDateTime(p);
            int q = reader.GetOrdinal("Creator");
            if (!reader.IsDBNull(q))
                online_e_TestPaperEntity.Creator = reader.GetString(q);
            return online_e_TestPaperEntity;
        }
    }
}
