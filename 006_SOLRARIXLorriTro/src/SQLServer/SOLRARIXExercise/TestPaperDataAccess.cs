/*
 * Reads and writes test-paper records through SQL Server stored procedures, using the Enterprise
 * Library `Database` abstraction. Writes use the connection named "LMS_Write" and reads use
 * "LMS_Read". Each public method creates its own `Database` and stored-procedure command, binds
 * either a `TestPaper`'s fields or key values as parameters, and executes the command. Every read
 * method turns rows into entities through `PopulateTestPaperFromDataReader`. The list overload of
 * `Add` runs all its inserts on one connection inside one transaction, so a failure on any item
 * rolls back the items already inserted. The class holds no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;

namespace SOLRARIX.LorriTro.SQLServer.SOLRARIXExercise
{
    /// <summary>
    /// Implements `ITestPaperDataAccess` with no fields, so calls on one instance do not affect
    /// each other apart from the rows they change.
    /// </summary>
    public class TestPaperDataAccess : ITestPaperDataAccess
    {
        #region ITestPaperDataAccess 成员

        /// <summary>
        /// 添加测试卷
        /// </summary>
        /// <param name="testPaper"></param>
        public void Add(TestPaper testPaper)
        {
            int result;
            //创建Database对象
            Database database = DatabaseFactory.CreateDatabase("LMS_Write");
            // Parameter names bound below must match the ones `dbo.Pr_TestPaper_Insert` declares,
            // because stored-procedure parameters are matched by name.
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_TestPaper_Insert");

            database.AddInParameter(dbCommand, "@TestPaperId", DbType.Guid, testPaper.TestPaperId);
            database.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, testPaper.ExerciseId);
            // A null name is sent explicitly as `DBNull.Value`, so the column is stored as SQL
            // NULL. The same pattern is used for `TestPaperContent` and `Creator`.
            if (testPaper.TestPaperName != null)
            {
                database.AddInParameter(dbCommand, "@TestPaperName", DbType.String, testPaper.TestPaperName);
            }
            else
            {
                database.AddInParameter(dbCommand, "@TestPaperName", DbType.String, DBNull.Value);
            }
            // `Mode`, `DisplayCount`, `DisplayTime`, `CreatorId` and `CreateTime` are sent without
            // any null check, so whatever value the entity holds is written.
            database.AddInParameter(dbCommand, "@Mode", DbType.Int32, testPaper.Mode);
            if (testPaper.TestPaperContent != null)
            {
                database.AddInParameter(dbCommand, "@TestPaperContent", DbType.String, testPaper.TestPaperContent);
            }
            else
            {
                database.AddInParameter(dbCommand, "@TestPaperContent", DbType.String, DBNull.Value);
            }
            database.AddInParameter(dbCommand, "@DisplayCount", DbType.Int32, testPaper.DisplayCount);
            database.AddInParameter(dbCommand, "@DisplayTime", DbType.DateTime, testPaper.DisplayTime);
            database.AddInParameter(dbCommand, "@CreatorId", DbType.Int32, testPaper.CreatorId);
            database.AddInParameter(dbCommand, "@CreateTime", DbType.DateTime, testPaper.CreateTime);
            if (testPaper.Creator != null)
            {
                database.AddInParameter(dbCommand, "@Creator", DbType.String, testPaper.Creator);
            }
            else
            {
                database.AddInParameter(dbCommand, "@Creator", DbType.String, DBNull.Value);
            }

            // The affected-row count is not examined, so an insert that changes no rows returns
            // normally. Only an exception from this call signals failure.
            result = database.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="list_TestPaper"></param>
        public void Add(List<TestPaper> list_TestPaper)
        {
            Database database = DatabaseFactory.CreateDatabase("LMS_Write");
            // The connection is created and opened explicitly here, rather than per command, so
            // that every insert in the loop can share one transaction.
            using (DbConnection conn = database.CreateConnection())
            {
                conn.Open();
                // The transaction starts before the loop, so every insert joins it. An empty list
                // commits an empty transaction and writes nothing.
                DbTransaction tran = conn.BeginTransaction();
                try
                {
                    //批量插入
                    foreach (TestPaper testPaper in list_TestPaper)
                    {
                        int result;
                        // A fresh command is built for each item, because parameters are added to
                        // the command. Reusing one command would add a second `@TestPaperId` and
                        // so on to the same parameter set.
                        DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_TestPaper_Insert");

                        database.AddInParameter(dbCommand, "@TestPaperId", DbType.Guid, testPaper.TestPaperId);
                        database.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, testPaper.ExerciseId);
                        if (testPaper.TestPaperName != null)
                        {
                            database.AddInParameter(dbCommand, "@TestPaperName", DbType.String, testPaper.TestPaperName);
                        }
                        else
                        {
                            database.AddInParameter(dbCommand, "@TestPaperName", DbType.String, DBNull.Value);
                        }
                        database.AddInParameter(dbCommand, "@Mode", DbType.Int32, testPaper.Mode);
                        if (testPaper.TestPaperContent != null)
                        {
                            database.AddInParameter(dbCommand, "@TestPaperContent", DbType.String, testPaper.TestPaperContent);
                        }
                        else
                        {
                            database.AddInParameter(dbCommand, "@TestPaperContent", DbType.String, DBNull.Value);
                        }
                        database.AddInParameter(dbCommand, "@DisplayCount", DbType.Int32, testPaper.DisplayCount);
                        database.AddInParameter(dbCommand, "@DisplayTime", DbType.DateTime, testPaper.DisplayTime);
                        database.AddInParameter(dbCommand, "@CreatorId", DbType.Int32, testPaper.CreatorId);
                        database.AddInParameter(dbCommand, "@CreateTime", DbType.DateTime, testPaper.CreateTime);
                        if (testPaper.Creator != null)
                        {
                            database.AddInParameter(dbCommand, "@Creator", DbType.String, testPaper.Creator);
                        }
                        else
                        {
                            database.AddInParameter(dbCommand, "@Creator", DbType.String, DBNull.Value);
                        }

                        // Passing `tran` runs the command on the transaction's connection, so the
                        // row stays uncommitted until `Commit` below.
                        result = database.ExecuteNonQuery(dbCommand, tran);
                    }

                    // The commit is reached only after every item has been inserted without an
                    // exception.
                    tran.Commit();
                }
                catch
                {
                    // Any exception rolls back every row inserted so far in this call, and
                    // `throw;` rethrows it with its stack trace intact. This includes a null list,
                    // which fails at the `foreach`, and a null item, which fails on its first
                    // property read.
                    tran.Rollback();
                    throw;
                }
                finally
                {
                    // Closes the connection whether the transaction committed or rolled back. The
                    // `using` block also disposes it afterwards.
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 删除测试卷
        /// </summary>
        /// <param name="testPaperId"></param>
        /// <param name="exerciseId"></param>
        public void Remove(Guid testPaperId, Guid exerciseId)
        {
            int result;

            //创建Database对象
            Database database = DatabaseFactory.CreateDatabase("LMS_Write");
            // Deletes one test paper identified by both `testPaperId` and `exerciseId`. The same
            // `testPaperId` paired with a different exercise is a different target.
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_TestPaper_Delete");

            database.AddInParameter(dbCommand, "@TestPaperId", DbType.Guid, testPaperId);
            database.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, exerciseId);

            result = database.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// 根据练习Id删除该练习下所有的测试卷
        /// </summary>
        /// <param name="exerciseId"></param>
        public void Remove(Guid exerciseId)
        {
            int result;

            //创建Database对象
            Database database = DatabaseFactory.CreateDatabase("LMS_Write");
            // Deletes every test paper under the exercise, using only `@ExerciseId`.
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_TestPaper_DeleteByExerciseId");

            database.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, exerciseId);

            result = database.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// 更新测试卷
        /// </summary>
        /// <param name="testPaper">a TestPaper</param>
        public void Save(TestPaper testPaper)
        {
            int result;

            //创建Database对象
            Database database = DatabaseFactory.CreateDatabase("LMS_Write");
            // The update binds exactly the same parameter set as the insert, including `CreatorId`
            // and `CreateTime`. The procedure therefore receives the creation fields too, and any
            // of them it writes will take whatever value the entity now holds.
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_TestPaper_Update");

            database.AddInParameter(dbCommand, "@TestPaperId", DbType.Guid, testPaper.TestPaperId);
            database.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, testPaper.ExerciseId);
            if (testPaper.TestPaperName != null)
            {
                database.AddInParameter(dbCommand, "@TestPaperName", DbType.String, testPaper.TestPaperName);
            }
            else
            {
                database.AddInParameter(dbCommand, "@TestPaperName", DbType.String, DBNull.Value);
            }
            database.AddInParameter(dbCommand, "@Mode", DbType.Int32, testPaper.Mode);
            if (testPaper.TestPaperContent != null)
            {
                database.AddInParameter(dbCommand, "@TestPaperContent", DbType.String, testPaper.TestPaperContent);
            }
            else
            {
                database.AddInParameter(dbCommand, "@TestPaperContent", DbType.String, DBNull.Value);
            }
            database.AddInParameter(dbCommand, "@DisplayCount", DbType.Int32, testPaper.DisplayCount);
            database.AddInParameter(dbCommand, "@DisplayTime", DbType.DateTime, testPaper.DisplayTime);
            database.AddInParameter(dbCommand, "@CreatorId", DbType.Int32, testPaper.CreatorId);
            database.AddInParameter(dbCommand, "@CreateTime", DbType.DateTime, testPaper.CreateTime);
            if (testPaper.Creator != null)
            {
                database.AddInParameter(dbCommand, "@Creator", DbType.String, testPaper.Creator);
            }
            else
            {
                database.AddInParameter(dbCommand, "@Creator", DbType.String, DBNull.Value);
            }

            result = database.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// 获得测试卷的详细信息
        /// </summary>
        /// <param name="testPaperId"></param>
        /// <param name="exerciseId"></param>
        /// <returns>a TestPaper</returns>
        public TestPaper GetById(Guid testPaperId, Guid exerciseId)
        {
            // Stays null when the key matches no row, so callers must check for null.
            TestPaper testPaper = null;
            //创建Database对象
            Database database = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_TestPaper_GetByPK");

            database.AddInParameter(dbCommand, "@TestPaperId", DbType.Guid, testPaperId);
            database.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, exerciseId);
            // The reader is disposed when the block ends, whether or not a row was read.
            using (IDataReader reader = database.ExecuteReader(dbCommand))
            {
                //判断有没有数据
                if (reader.Read())
                {
                    testPaper = PopulateTestPaperFromDataReader(reader);
                }
            }

            return testPaper;
        }

        /// <summary>
        /// 获得所有测试卷
        /// </summary>
        /// <returns>a list of TestPaper</returns>
        public List<TestPaper> GetAll()
        {
            // Returned empty, never null, when the procedure yields no rows.
            List<TestPaper> testPaperList = new List<TestPaper>();
            //创建Database对象
            Database database = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_TestPaper_GetAll");

            using (IDataReader reader = database.ExecuteReader(dbCommand))
            {
                // Iterate through DataReader and populate test paper list.
                while (reader.Read())
                {
                    // The list keeps the row order returned by `dbo.Pr_TestPaper_GetAll`. No
                    // sorting happens here.
                    testPaperList.Add(PopulateTestPaperFromDataReader(reader));
                }
            }

            return testPaperList;
        }

        /// <summary>
        /// 分页获得测试卷
        /// </summary>
        /// <param name="startRowIndex">a int</param>
        /// <param name="maximumRows">a int</param>
        /// <param name="totalRecords">an out int</param>
        /// <returns>a list of TestPaper</returns>
        public List<TestPaper> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<TestPaper> testPaperList = new List<TestPaper>();
            //创建Database对象
            Database database = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_TestPaper_GetPagedList");

            database.AddInParameter(dbCommand, "@StartRowIndex", DbType.Int32, startRowIndex);
            database.AddInParameter(dbCommand, "@MaximumRows", DbType.Int32, maximumRows);
            // `sortExpression` and `criteria` are passed as plain strings, and their meaning is up
            // to `dbo.Pr_TestPaper_GetPagedList`. A null value is sent as given, without the
            // `DBNull` mapping used in `Add`.
            database.AddInParameter(dbCommand, "@SortExpression", DbType.String, sortExpression);
            database.AddInParameter(dbCommand, "@Criteria", DbType.String, criteria);
            // Declares a `ReturnValue` parameter that captures the procedure's RETURN status. That
            // status is used below as the total record count, separate from the rows of the
            // current page.
            database.AddParameter(dbCommand, "@ReturnValue", DbType.Int32, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null);

            using (IDataReader reader = database.ExecuteReader(dbCommand))
            {
                // Iterate through DataReader and populate test paper list.
                while (reader.Read())
                {
                    // The list holds only the rows the procedure returns for this call. Its length
                    // can be smaller than `totalRecords`.
                    testPaperList.Add(PopulateTestPaperFromDataReader(reader));
                }
            }

            // This is read only after the reader block has ended, because ADO.NET fills return and
            // output parameters only once the reader is closed. Reading it inside the `using`
            // block would not give the procedure's value.
            totalRecords = (int)database.GetParameterValue(dbCommand, "@ReturnValue");

            return testPaperList;
        }

        /// <summary>
        /// 根据练习Id随机获取一份试卷
        /// </summary>
        /// <param name="exerciseId"></param>
        /// <param name="exceptTestPaperIds"></param>
        /// <returns></returns>
        public TestPaper GetRandomTestpaperByExerciseId(Guid exerciseId, string exceptTestPaperIds)
        {
            TestPaper testPaper = null;
            //创建Database对象
            Database database = DatabaseFactory.CreateDatabase("LMS_Read");
            // Picks a paper for the exercise through
            // `dbo.Pr_TestPaper_GetRandomPaperByExerciseID`. Any randomness comes from that
            // procedure, not from this code.
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_TestPaper_GetRandomPaperByExerciseID");

            database.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, exerciseId);
            // `exceptTestPaperIds` is sent as a single string. Its format, and how the procedure
            // applies it to leave papers out, are defined by the procedure.
            database.AddInParameter(dbCommand, "@ExceptTestpaperIds", DbType.String, exceptTestPaperIds);

            using (IDataReader reader = database.ExecuteReader(dbCommand))
            {
                //判断有没有数据
                if (reader.Read())
                {
                    //初始化TestPaper的对象实例
                    testPaper = PopulateTestPaperFromDataReader(reader);
                }
            }

            // Null when the procedure returns no row, for example when the exercise has no papers
            // left to choose from.
            return testPaper;
        }

        /// <summary>
        /// 根据练习id获取该练习下所有试卷列表
        /// </summary>
        /// <param name="exerciseID"></param>
        /// <param name="totalRecords"></param>
        /// <returns></returns>
        public List<TestPaper> GetPaperListByExerciseID(Guid exerciseID, out int totalRecords)
        {
            List<TestPaper> testPaperList = new List<TestPaper>();

            //创建Database对象
            Database database = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_TestPaper_GetPaperListByExerciseID");
            // Binds `@exerciseID` in this casing for `dbo.Pr_TestPaper_GetPaperListByExerciseID`.
            database.AddInParameter(dbCommand, "@exerciseID", DbType.Guid, exerciseID);
            // As in `GetPagedList`, the procedure's RETURN value is captured as the total count.
            database.AddParameter(dbCommand, "@ReturnValue", DbType.Int32, 4, ParameterDirection.ReturnValue,
                                      false, 0, 0, string.Empty, DataRowVersion.Default, null);
            using (IDataReader reader = database.ExecuteReader(dbCommand))
            {
                // Iterate through DataReader and populate test paper list.
                while (reader.Read())
                {
                    testPaperList.Add(PopulateTestPaperFromDataReader(reader));
                }
            }

            // Read after the reader is closed, for the same ADO.NET reason as in `GetPagedList`.
            // The count comes from the procedure, not from the list's length.
            totalRecords = (int)database.GetParameterValue(dbCommand, "@ReturnValue");

            return testPaperList;
        }

        /// <summary>
        /// 用DataReader对象初始化TestPaper的对象实例
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private TestPaper PopulateTestPaperFromDataReader(IDataReader reader)
        {
            // Maps the reader's current row to a new `TestPaper`. It is called only after `Read()`
            // has returned true, so a row is always positioned.
            TestPaper testPaper = new TestPaper();

            // Columns are located by name with `GetOrdinal`, which throws if a column is absent.
            // Every procedure whose rows are mapped here must therefore return all ten named
            // columns.
            int testPaperIdIndex = reader.GetOrdinal("TestPaperId");
            // A NULL column skips the assignment and leaves the property at the value `new
            // TestPaper()` gave it. The same rule applies to each column below.
            if (!reader.IsDBNull(testPaperIdIndex))
            {
                // Unboxing with `(Guid)` requires the column to arrive as a `Guid` value, meaning
                // a uniqueidentifier column. Any other type throws `InvalidCastException`.
                testPaper.TestPaperId = (Guid)reader.GetValue(testPaperIdIndex);
            }
            int exerciseIdIndex = reader.GetOrdinal("ExerciseId");
            if (!reader.IsDBNull(exerciseIdIndex))
            {
                testPaper.ExerciseId = (Guid)reader.GetValue(exerciseIdIndex);
            }
            int testPaperNameIndex = reader.GetOrdinal("TestPaperName");
            if (!reader.IsDBNull(testPaperNameIndex))
            {
                testPaper.TestPaperName = (string)reader.GetValue(testPaperNameIndex);
            }
            int modeIndex = reader.GetOrdinal("Mode");
            if (!reader.IsDBNull(modeIndex))
            {
                // Unboxing with `(int)` needs a boxed `Int32` exactly. A column read as `Int64` or
                // `Int16` would throw, even if its value fits in an `int`. The same holds for
                // `DisplayCount` and `CreatorId`.
                testPaper.Mode = (int)reader.GetValue(modeIndex);
            }
            int testPaperContentIndex = reader.GetOrdinal("TestPaperContent");
            if (!reader.IsDBNull(testPaperContentIndex))
            {
                // Uses `GetString` rather than a cast from `GetValue`. Either way the column must
                // hold a string, or a cast exception is thrown.
                testPaper.TestPaperContent = reader.GetString(testPaperContentIndex);
            }
            int displayCountIndex = reader.GetOrdinal("DisplayCount");
            if (!reader.IsDBNull(displayCountIndex))
            {
                testPaper.DisplayCount = (int)reader.GetValue(displayCountIndex);
            }
            int displayTimeIndex = reader.GetOrdinal("DisplayTime");
            if (!reader.IsDBNull(displayTimeIndex))
            {
                // The `DateTime` unbox requires a date/time column. The same holds for
                // `CreateTime` below.
                testPaper.DisplayTime = (DateTime)reader.GetValue(displayTimeIndex);
            }
            int creatorIdIndex = reader.GetOrdinal("CreatorId");
            if (!reader.IsDBNull(creatorIdIndex))
            {
                testPaper.CreatorId = (int)reader.GetValue(creatorIdIndex);
            }
            int createTimeIndex = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(createTimeIndex))
            {
                testPaper.CreateTime = (DateTime)reader.GetValue(createTimeIndex);
            }
            int creatorIndex = reader.GetOrdinal("Creator");
            if (!reader.IsDBNull(creatorIndex))
            {
                testPaper.Creator = (String)reader.GetValue(creatorIndex);
            }

            // Returns the populated entity. Columns that were NULL keep their defaults, so a null
            // or default property here cannot tell an unset value apart from a stored NULL.
            return testPaper;
        }
        #endregion
    }
}
