/*
 * Reads and writes the link rows that tie recruitment batches, and separately exam batches, to a
 * course exercise in a KingbaseES database over ODBC. Most methods follow one path: fixed SQL text
 * with positional ? placeholders, a parameter array fetched from OdbcHelperParameterCache or built
 * and stored there, values assigned by position, then one OdbcHelper call against
 * ConnectionString.KingbaseES. The arrays are looked up by connection string and SQL text, so the
 * values written into them before each call are the only per-call state, and slot order must
 * follow placeholder order. Query methods hand back the first table of the returned dataset. The
 * exam-batch validity check instead formats its SQL directly and returns a scalar.
 */
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using System;
using System.Data.Odbc;

namespace TALRENIX.LMS.DataAccess.KingbaseES.OnlineJob
{
  /// <summary>
  /// Online_r_BatchCourseExercise表数据库操作类
  /// </summary>
  public class Online_r_BatchCourseExerciseKingbaseES
  {
    #region 默认构造函数
    /// <summary>
    /// 默认构造函数
    /// </summary>
    public Online_r_BatchCourseExerciseKingbaseES()
    {
    }
    #endregion

    #region Online_r_BatchCourseExercise的添加删除方法

    /// <summary>
    /// 添加一个Online_r_BatchCourseExercise对象
    /// </summary>
    /// <param name="online_r_BatchCourseExercise">Online_r_BatchCourseExercise对象</param>
    public void Add(Online_r_BatchCourseExercise online_r_BatchCourseExercise)
    {
      // Status is fixed to 1 and CreateTime to the database's getdate() inside the SQL text, so
      // only three placeholders remain: RecruitBatchID, CourseExerciseID and CreatorId, in that
      // order.
      string strSql = @"insert into ""online_r_BatchCourseExercise""(""RecruitBatchID"",""CourseExerciseID"",""Status"",""CreatorId"",""CreateTime"")values(?,?,1,?,getdate())";

      // The lookup key is the connection string plus this exact SQL text, so any edit to the
      // string above starts a separate cached array.
      OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, strSql);
      if (parameters == null)
      {
        // When the lookup gives null, six slots are built: slot 0 is an Int output parameter for
        // the generated key, and slots 1 to 5 mirror RecruitBatchID, CourseExerciseID, Status,
        // CreatorId and CreateTime; the values below are assigned by these indexes, so the order
        // must not change.
        parameters = new OdbcParameter[]{     
        new OdbcParameter("?BatchCourseExerciseID",OdbcType.Int,4,System.Data.ParameterDirection.Output,false,0,0,string.Empty,System.Data.DataRowVersion.Default,null),										
        new OdbcParameter("?",OdbcType.Int),								
        new OdbcParameter("?",OdbcType.Int),		
        new OdbcParameter("?",OdbcType.Int),		
        new OdbcParameter("?",OdbcType.Int),								
		    new OdbcParameter("?",OdbcType.DateTime)};
        // Stored under the same key used for the lookup, so the next call with identical SQL text
        // reuses this array instead of building it again.
        OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, strSql, parameters);
      }

      parameters[1].Value = online_r_BatchCourseExercise.RecruitBatchID;
      parameters[2].Value = online_r_BatchCourseExercise.CourseExerciseID;
      parameters[3].Value = online_r_BatchCourseExercise.Status;
      parameters[4].Value = online_r_BatchCourseExercise.CreatorId;
      // DateTime.MinValue counts as "not set" and is sent as DBNull rather than as a date; for
      // example an entity whose CreateTime still equals default(DateTime), which is MinValue,
      // takes the else branch.
      if (online_r_BatchCourseExercise.CreateTime != DateTime.MinValue)
      {
        parameters[5].Value = online_r_BatchCourseExercise.CreateTime;
      }
      else
      {
        parameters[5].Value = DBNull.Value; //甯﹀弬鏁版椂闂存湁闂
      }

      // The command receives a new three-element array made of slots 1, 2 and 4, which lines up
      // with the three placeholders in order; the Status, CreateTime and output-key slots are not
      // sent.
      OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, System.Data.CommandType.Text, strSql, new OdbcParameter[] { parameters[1], parameters[2], parameters[4] });
      // Copies the generated key from the first parameter onto the entity after the insert has
      // run, when the driver has filled it.
      if (parameters[0].Value is int)
        online_r_BatchCourseExercise.BatchCourseExerciseID = (int)parameters[0].Value;

    }
    /// <summary>
    /// 删除指定批次与习题索引的关联
    /// </summary>
    /// <param name="batchCourseExerciseID">批次与习题索引关联ID</param>
    public void Remove(int batchCourseExerciseID)
    {
      // Deletes a single link by its own id, as opposed to the overload below that deletes by the
      // batch and exercise pair.
      string strSql = @"delete from ""online_r_BatchCourseExercise"" where ""BatchCourseExerciseID"" = ?";

      OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, strSql);
      if (parameters == null)
      {
        parameters = new OdbcParameter[]{
        new OdbcParameter("?",OdbcType.Int)};
        OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, strSql, parameters);
      }
      // The value is written into the array returned from the cache, so each call overwrites
      // whatever the previous call left in it.
      parameters[0].Value = batchCourseExerciseID;

      OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, System.Data.CommandType.Text, strSql, parameters);

    }
    #endregion

    #region 基本操作
    /// <summary>
    /// 从执行查询的datareader中填充Online_r_BatchCourseExercise实体
    /// </summary>
    private Online_r_BatchCourseExercise PopulateOnline_r_BatchCourseExerciseFromDataReader(OdbcDataReader reader)
    {
      // Fills a new entity from the reader's current row, so the caller must already have
      // positioned the reader with Read; each column is found by name with GetOrdinal, which
      // throws if the result set lacks that column.
      Online_r_BatchCourseExercise online_r_BatchCourseExercise = new Online_r_BatchCourseExercise();
      int indexBatchCourseExerciseID = reader.GetOrdinal("BatchCourseExerciseID"); //鎵归涓庝範棰橀泦鍚堢殑鍏宠仈ID
      // A NULL column leaves the property as the new entity had it instead of failing inside
      // GetInt32; the same guard repeats for each column below.
      if (!reader.IsDBNull(indexBatchCourseExerciseID))
        online_r_BatchCourseExercise.BatchCourseExerciseID = reader.GetInt32(indexBatchCourseExerciseID);

      int indexRecruitBatchID = reader.GetOrdinal("RecruitBatchID"); //鎷涜冭鎵榠D
      if (!reader.IsDBNull(indexRecruitBatchID))
        online_r_BatchCourseExercise.RecruitBatchID = reader.GetInt32(indexRecruitBatchID);
      int indexCourseExerciseID = reader.GetOrdinal("CourseExerciseID"); //缁冧範绱㈠紩ID
      if (!reader.IsDBNull(indexCourseExerciseID))
        online_r_BatchCourseExercise.CourseExerciseID = reader.GetInt32(indexCourseExerciseID);
      int indexStatus = reader.GetOrdinal("Status");
      if (!reader.IsDBNull(indexStatus))
        online_r_BatchCourseExercise.Status = reader.GetInt32(indexStatus);

      int indexCreatorId = reader.GetOrdinal("CreatorId"); //鍒涘缓浜篒D
      if (!reader.IsDBNull(indexCreatorId))
        online_r_BatchCourseExercise.CreatorId = reader.GetInt32(indexCreatorId);
      int indexCreateTime = reader.GetOrdinal("CreateTime"); //鍒涘缓鏃堕棿
      if (!reader.IsDBNull(indexCreateTime))
        online_r_BatchCourseExercise.CreateTime = reader.GetDateTime(indexCreateTime);

      return online_r_BatchCourseExercise;
    }
    /// <summary>
    /// 鑾峰彇鍏ㄩ儴鎷涜冭鎵逛俊鎭紙淇敼鍜宾y楠岃瘉鐮侊級
    /// </summary>
    /// <param name="UniversityCode">瀛︽牎椤炲埆</param>
    /// <param name="BatchCode">鎷涜冭鎵圭紪鐮</param>
    /// <param name="CourseExerciseID">涔犻绱㈠紩ID</param>
    public System.Data.DataTable GetRecruitBatchByListAll(string UniversityCode, string BatchCode, int CourseExerciseID)
    {

      // Lists the given university's recruitment batches whose BatchCode starts with the given
      // prefix and that are not yet linked to the exercise, ordered by BatchCode; with prefix
      // 'A1', university 'U' and exercise 7, a batch coded 'A12' at U is returned unless a link
      // row with CourseExerciseID 7 already holds its RecruitBatchID.
      string strSql = @"select ""RecruitBatchID"",""BatchCode"",""BatchName"",A.""UniversityCode"",B.""UniversityName"" 
                          from ""tb_e_RecruitBatch"" A inner join ""tb_e_University"" B on A.""UniversityCode"" = B.""UniversityCode""  
                          where (""BatchCode"" like ?+'%' ) and (B.""UniversityCode"" =?) and ""RecruitBatchID"" not in
                         (
                          select ""RecruitBatchID"" from ""online_r_BatchCourseExercise"" where ""CourseExerciseID""=?
                           )
                          order by ""BatchCode""";
      OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, strSql);
      if (parameters == null)
      {
        // Two NVarChar(200) slots and one Int slot, matching the placeholders in order: batch-code
        // prefix, university code, exercise id.
        parameters = new OdbcParameter[]{
        new OdbcParameter("?",OdbcType.NVarChar,200),  
 		new OdbcParameter("?",OdbcType.NVarChar,200),									
        new OdbcParameter("?",OdbcType.Int)};
        OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, strSql, parameters);
      }
      // The method takes UniversityCode first, but the SQL needs the batch-code prefix first, so
      // slot 0 gets BatchCode and slot 1 gets UniversityCode; swapping them would filter each
      // column by the other's value.
      parameters[0].Value = BatchCode;
      parameters[1].Value = UniversityCode;
      parameters[2].Value = CourseExerciseID;
      System.Data.DataTable dt = new System.Data.DataTable();
      System.Data.DataSet ds;
      // Only the first table of the returned dataset is used; it replaces the empty DataTable
      // created above.
      ds = OdbcSpace.OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, System.Data.CommandType.Text, strSql, parameters);
      dt = ds.Tables[0];
      return dt;
    }
    /// <summary>
    /// 鑾峰彇宸查夋嫑鐢熸壒娆
    /// </summary>
    /// <param name="CourseExerciseID">涔犻绱㈠紩ID</param>
    public System.Data.DataTable GetRecruitBatchChoosedList(int CourseExerciseID)
    {

      // Returns the recruitment batches already linked to the exercise together with their
      // university names; the inner joins drop any link whose batch or university has no matching
      // row, so fewer rows can come back than there are links.
      string strSql = @"select B.""RecruitBatchID"",B.""BatchCode"",B.""BatchName"",C.""UniversityName"" from ""online_r_BatchCourseExercise"" A 
                                inner join ""tb_e_RecruitBatch"" B on A.""recruitbatchid"" = B.""RecruitBatchID""  
                                inner join ""tb_e_University"" C on B.""UniversityCode"" = C.""UniversityCode""                                           
                                where ""courseExerciseID"" =?";

      OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, strSql);

      if (parameters == null)
      {
        parameters = new OdbcParameter[]{
        new OdbcParameter("?",OdbcType.Int)};
        OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, strSql, parameters);
      }
      parameters[0].Value = CourseExerciseID;

      System.Data.DataTable dt = new System.Data.DataTable();
      System.Data.DataSet ds;
      ds = OdbcSpace.OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, System.Data.CommandType.Text, strSql, parameters);
      dt = ds.Tables[0];

      return dt;
    }
    /// <summary>
    /// 娣诲姞娓呮壒娆′笌涔犻淇℃伅(鍦ㄧ敓鎴愪範棰樺嵎)
    /// </summary>
    /// <param name="RecruitBatchID">鎷涜冭鎵圭紪鍙</param>
    /// <param name="CourseExerciseID">涔犻绱㈠紩ID</param>
    /// <param name="CreatorId">鍒涘缓浜嬔D</param>
    public void Add(int RecruitBatchID, int CourseExerciseID, int CreatorId)
    {

      //2011-01-21淇敼Status锛圢UMBER(1) DEFAULT 1 NOT NULL,/*1锛氭甯革紱2锛氬垹闄*/锛岄粯璁や负1
      string strSql = @"insert into ""online_r_BatchCourseExercise"" (""RecruitBatchID"",""CourseExerciseID"",""Status"",""CreatorId"",""CreateTime"")values
                         (?,?,'1',?,getdate()) ";

      // Unlike the entity overload, this insert binds exactly the three ids it sends, in
      // placeholder order, with Status written as the literal '1' and CreateTime taken from
      // getdate() in the SQL.
      OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, strSql);
      if (parameters == null)
      {
        parameters = new OdbcParameter[]{
        new OdbcParameter("?",OdbcType.Int),
        new OdbcParameter("?",OdbcType.Int),
		new OdbcParameter("?",OdbcType.Int) };
        OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, strSql, parameters);
      }
      parameters[0].Value = RecruitBatchID;
      parameters[1].Value = CourseExerciseID;
      parameters[2].Value = CreatorId;

      // Runs one insert per call; nothing here checks for an existing link, so calling twice with
      // the same pair attempts two inserts.
      OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, System.Data.CommandType.Text, strSql, parameters);
    }
    /// <summary>
    /// 鍒犻櫎锌瀹氭壒娆℃嫑鐢熶笌涔犻淇℃伅(鍦ㄧ敓鎴愪範棰樺嵎)
    /// </summary>
    /// <param name="RecruitBatchID">鎷涜冭鎵圭紪鍙</param>
    /// <param name="CourseExerciseID">涔犻绱㈠紩ID</param>
    public void Remove(int RecruitBatchID, int CourseExerciseID)
    {

      // Deletes by the batch and exercise pair rather than by link id, so every row holding that
      // pair goes in one statement, and a pair with no rows simply affects nothing.
      string strSql = @" delete from ""online_r_BatchCourseExercise"" where ""RecruitBatchID"" = ? and ""CourseExerciseID""=? ";

      OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, strSql);
      if (parameters == null)
      {
        parameters = new OdbcParameter[]{
        new OdbcParameter("?",OdbcType.Int),
        new OdbcParameter("?",OdbcType.Int)};
        OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, strSql, parameters);
      }
      parameters[0].Value = RecruitBatchID;
      parameters[1].Value = CourseExerciseID;

      OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, System.Data.CommandType.Text, strSql, parameters);

    }
    /// <summary>
    /// 鑾峰彇宸查夋暀鑰冩壒娆
    /// </summary>
    /// <param name="CourseExerciseID">涔犻绱㈠紩ID</param>
    public System.Data.DataTable GetExamBatchChoosedList(int CourseExerciseID)
    {

      //2011-03-03淇敼瀛楁BatchID
      string strSql = @"select  ""BatchID"",""Status"",""CreatorId"",""CreateTime"" from ""online_r_ExamBatchCourseExercise""                                            
                                where ""courseExerciseID"" =?";

      // Reads the exam-batch link table on its own, without joins, returning each linked BatchID
      // with its Status, CreatorId and CreateTime for the exercise.
      OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, strSql);

      if (parameters == null)
      {
        parameters = new OdbcParameter[]{
        new OdbcParameter("?",OdbcType.Int)};
        OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, strSql, parameters);
      }
      parameters[0].Value = CourseExerciseID;

      System.Data.DataSet ds;
      ds = OdbcSpace.OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, System.Data.CommandType.Text, strSql, parameters);
      return ds.Tables[0];
    }
    /// <summary>
    /// 娣诲姞娓呮壒娆′笌涔犻淇℃伅(鍦ㄧ敓鎴愪範棰樺嵎)
    /// </summary>
    /// <param name="BatchID">鑰冭瘯鎵规璁＄紪鍙</param>
    /// <param name="CourseExerciseID">涔犻绱㈠紩ID</param>
    /// <param name="CreatorId">鍒涘缓浜嬔D</param>
    public void AddExamBatch(int BatchID, int CourseExerciseID, int CreatorId)
    {

      //2011-01-21淇敼Status锛圢UMBER(1) DEFAULT 1 NOT NULL,/*1锛氭甯革紱2锛氬垹闄*/锛岄粯璁や负1
      //2011-03-03淇敼瀛楁BatchID (Number浣跨敤int)
      string strSql = @"insert into ""online_r_ExamBatchCourseExercise""(""BatchID"",""CourseExerciseID"" ,""Status"",""CreatorId"",""CreateTime"")values (?,?,'1',?,getdate()) ";

      // Mirrors the three-id Add above, but writes to the exam-batch link table with BatchID in
      // the first slot.
      OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, strSql);
      if (parameters == null)
      {
        parameters = new OdbcParameter[]{
        new OdbcParameter("?",OdbcType.Int),
        new OdbcParameter("?",OdbcType.Int),
		new OdbcParameter("?",OdbcType.Int) };
        OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, strSql, parameters);
      }
      parameters[0].Value = BatchID;
      parameters[1].Value = CourseExerciseID;
      parameters[2].Value = CreatorId;

      OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, System.Data.CommandType.Text, strSql, parameters);
    }
    /// <summary>
    /// 鍒犻櫎指瀹氭壒娆℃护鑰冩壒娆¤璁′笌涔犻淇℃伅(鍦ㄧ敓鎴愪範棰樺嵎)
    /// </summary>
    /// <param name="BatchID">鑰冭瘯鎵规璁＄紪鍙</param>
    /// <param name="CourseExerciseID">涔犻绱㈠紩ID</param>
    public void RemoveExamBatch(int BatchID, int CourseExerciseID)
    {

      //2011-03-03淇敼瀛楁BatchID
      string strSql = @"delete from ""online_r_ExamBatchCourseExercise"" where ""BatchID"" = ? and ""CourseExerciseID""=? ";

      // Mirrors the pair-based Remove above on the exam-batch link table; the two link tables are
      // kept separately, so removing here leaves recruitment-batch links untouched.
      OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, strSql);
      if (parameters == null)
      {
        parameters = new OdbcParameter[]{
        new OdbcParameter("?",OdbcType.Int),
        new OdbcParameter("?",OdbcType.Int)};
        OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, strSql, parameters);
      }
      parameters[0].Value = BatchID;
      parameters[1].Value = CourseExerciseID;

      OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, System.Data.CommandType.Text, strSql, parameters);

    }
    /// <summary>
    /// 鍒ゆ柇褰撳墠鑰冩璁″拰涔犻绱¢鐩槸鍚︽湁鑰冭瘯鎵规灏辩华
    /// </summary>
    /// <param name="CourseExerciseID">涔犻绱㈠紩ID</param>
    /// <returns>true鍙敓鎴愶紝false涓嶅彲鐢熸垚</returns>
    public string IsValidExamBatch(int CourseExerciseID)
    {

      // The id is formatted straight into the SQL text instead of bound, so no parameter array or
      // cache entry is involved; for CourseExerciseID 42 the statement becomes select
      // "Fn_online_IsValidExamBatch"(42). The scalar is cast to string, so a result of any other
      // type, DBNull included, throws InvalidCastException.
      string strSql = string.Format(@" select ""Fn_online_IsValidExamBatch""({0})", CourseExerciseID);


      //-1Sql鏌ヨ閿欒锛1鑳界敓鎴0涓嶈兘鐢熸垚
      return (string)(OdbcSpace.OdbcHelper.ExecuteScalar(ConnectionString.KingbaseES, System.Data.CommandType.Text, strSql));

    }
    #endregion
  }
}
