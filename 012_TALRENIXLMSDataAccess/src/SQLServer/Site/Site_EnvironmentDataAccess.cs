/*
 * Stores and reads Site_Environment records in SQL Server through dbo.Pr_Site_Environment_* stored
 * procedures, using the SqlHelper and SqlHelperParameterCache helpers from
 * Microsoft.ApplicationBlocks.Data. Add, Save and Remove run on ConnectionString.LMSWrite, while
 * GetById, GetAll and GetPagedList run on ConnectionString.LMSRead. Every method except GetAll
 * first asks the cache for a parameter set keyed by connection string and procedure name. It
 * builds and caches a set only when none is found, then fills values by array position. All three
 * readers turn rows into entities through PopulateSite_EnvironmentFromDataReader, so the
 * procedures must return columns named ID, Name, Type and Parm.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.Site;

namespace TALRENIX.LMS.DataAccess.SQLServer.Site
{
    /// <summary>
    /// Site_Environment 数据服务类。
    /// </summary>
    public class Site_EnvironmentDataAccess
    {
        #region Public methods

        /// <summary>
        /// 向数据库中增加数据记录。
        /// </summary>
        /// <param name="site_Environment">要增加的 Site_Environment 实例</param>
        public void Add(IEnvironment site_Environment)
        {
            // The insert procedure reports the new key through the @ID output parameter, which is
            // read back after execution.
            string sprocName = "dbo.Pr_Site_Environment_Insert";

            // A null result means nothing is cached yet for this connection string and procedure.
            // The set is then built and cached so that later calls skip construction.
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sprocName);
            if (parms == null)
            {
                // The array order fixes the indexes used below: 0 is @ID, 1 @Name, 2 @Type and 3
                // @Parm. Reordering the array without changing the indexes would bind values to
                // the wrong parameters. @ID is marked Output so the procedure can return the
                // generated key.
                parms = new SqlParameter[]{
                    new SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, System.Data.DataRowVersion.Default, null),
                    new SqlParameter("@Name", System.Data.SqlDbType.VarChar, 100),
                    new SqlParameter("@Type", System.Data.SqlDbType.VarChar, 100),
                    new SqlParameter("@Parm", System.Data.SqlDbType.VarChar, 100)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sprocName, parms);
            }//end if

            // Prepare command

            if (site_Environment.Name != null)
            {
                parms[1].Value = site_Environment.Name;
            }
            else
            {
                // A null property is sent as DBNull.Value because ADO.NET treats a parameter whose
                // Value is null as not supplied, not as SQL NULL. Type and Parm below follow the
                // same rule.
                parms[1].Value = System.DBNull.Value;
            }//end if

            if (site_Environment.Type != null)
            {
                parms[2].Value = site_Environment.Type;
            }
            else
            {
                parms[2].Value = System.DBNull.Value;
            }//end if

            if (site_Environment.Parm != null)
            {
                parms[3].Value = site_Environment.Parm;
            }
            else
            {
                parms[3].Value = System.DBNull.Value;
            }//end if

            // After execution, parms[0] holds the generated ID, which is written onto the entity.
            // That cast needs the passed IEnvironment to be a Site_Environment, and a null output
            // would make the int cast throw.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sprocName, parms);

            // 得到自动生成的ID值
            ((Site_Environment)site_Environment).ID = (int)(parms[0].Value);
        }


        /// <summary>
        /// 根据数据库记录主键删除一个 Site_Environment 实例。
        /// </summary>
        /// <param name="iD">记录的主键</param>
        public void Remove(int iD)
        {
            // Deletes by key only. The call returns nothing, so callers cannot tell whether any
            // row matched the ID.
            string sprocName = "dbo.Pr_Site_Environment_Delete";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sprocName);
            if (parms == null)
            {
                parms = new SqlParameter[]{
                    new SqlParameter("@ID", System.Data.SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sprocName, parms);
            }//end if

            // Prepare command
            parms[0].Value = iD;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sprocName, parms);
        }


        /// <summary>
        /// 将更改的数据保存至数据库中。
        /// </summary>
        /// <param name="site_Environment">要保存的 Site_Environment 的实例</param>
        public void Save(IEnvironment site_Environment)
        {
            // Updates the record identified by site_Environment.ID with its Name, Type and Parm.
            // Unlike in Add, @ID is an input here, so the entity must already carry a key, such as
            // one set by Add or loaded by GetById.
            string sprocName = "dbo.Pr_Site_Environment_Update";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sprocName);
            if (parms == null)
            {
                parms = new SqlParameter[]{
                    new SqlParameter("@ID", System.Data.SqlDbType.Int),
                    new SqlParameter("@Name", System.Data.SqlDbType.VarChar, 100),
                    new SqlParameter("@Type", System.Data.SqlDbType.VarChar, 100),
                    new SqlParameter("@Parm", System.Data.SqlDbType.VarChar, 100)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sprocName, parms);
            }//end if

            // Prepare command
            parms[0].Value = site_Environment.ID;

            // Nulls go to the procedure as DBNull.Value, for the same reason as in Add.
            if (site_Environment.Name != null)
            {
                parms[1].Value = site_Environment.Name;
            }
            else
            {
                parms[1].Value = System.DBNull.Value;
            }//end if

            if (site_Environment.Type != null)
            {
                parms[2].Value = site_Environment.Type;
            }
            else
            {
                parms[2].Value = System.DBNull.Value;
            }//end if

            if (site_Environment.Parm != null)
            {
                parms[3].Value = site_Environment.Parm;
            }
            else
            {
                parms[3].Value = System.DBNull.Value;
            }//end if

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sprocName, parms);
        }


        /// <summary>
        /// 通过主键获得 Site_Environment 实例。
        /// </summary>
        /// <param name="iD">记录的主键</param>
        /// <returns>返回 Site_Environment 类型的实例。如果数据库中无符合条件的记录，则返回 null。</returns>
        public IEnvironment GetById(int iD)
        {
            // Stays null when the procedure returns no row, which is how a caller learns the key
            // was not found.
            IEnvironment returnItem = null;
            string sprocName = "dbo.Pr_Site_Environment_GetByPK";

            // Read methods use LMSRead as part of the cache key, so their parameter sets are
            // cached separately from those stored under LMSWrite.
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sprocName);
            if (parms == null)
            {
                parms = new SqlParameter[]{
                    new SqlParameter("@ID", System.Data.SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sprocName, parms);
            }//end if

            // Prepare command
            parms[0].Value = iD;

            // Execute
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sprocName, parms))
            {
                // 由于此处主键只有一个值，所以返回的记录集只可能包含一条数据，故不需用 while(reader.Read()) 循环。
                if (reader.Read())
                {
                    returnItem = PopulateSite_EnvironmentFromDataReader(reader);
                }//end if
            }//end using 

            // Return
            return returnItem;
        }


        /// <summary>
        /// 得到 Site_Environment 实体类的集合。
        /// </summary>
        /// <returns>返回 Site_Environment 实体类的集合。如果数据库中无符合条件的记录，则返回 empty list。</returns>
        public List<IEnvironment> GetAll()
        {
            // No parameters are passed, so the cache is not consulted. Each returned row becomes
            // one list entry, and no rows gives an empty list, never null.
            string sprocName = "dbo.Pr_Site_Environment_GetAll";

            List<IEnvironment> returnCollection = new List<IEnvironment>();

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sprocName))
            {
                while (reader.Read())
                {
                    // Parse
                    returnCollection.Add(PopulateSite_EnvironmentFromDataReader(reader));
                }//end while
            }//end using 

            // Return
            return returnCollection;
        }


        /// <summary>
        /// 获得分页后的符合条件的记录的集合。
        /// </summary>
        /// <param name="startRowIndex">开始抽取数据的记录的索引</param>
        /// <param name="maximumRows">要抽取的记录的条数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">抽取条件</param>
        /// <param name="totalRecords">此参数用来返回符合条件的记录的条数</param>
        /// <returns>符合条件的记录的对象集合</returns>
        public List<IEnvironment> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<IEnvironment> returnCollection = new List<IEnvironment>();

            string sprocName = "dbo.Pr_Site_Environment_GetPagedList";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sprocName);
            if (parms == null)
            {
                // @ReturnValue at index 4 receives the procedure's RETURN value, which this method
                // hands back as totalRecords, the count of matching records before paging.
                parms = new SqlParameter[]{
                    new SqlParameter("@StartRowIndex", System.Data.SqlDbType.Int),
                    new SqlParameter("@MaximumRows", System.Data.SqlDbType.Int),
                    new SqlParameter("@SortExpression", System.Data.SqlDbType.VarChar),
                    new SqlParameter("@Criteria", System.Data.SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, System.Data.DataRowVersion.Default, null)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sprocName, parms);
            }

            // Prepare command
            parms[0].Value = startRowIndex;
            parms[1].Value = maximumRows;
            // sortExpression and criteria reach the procedure as plain text. How they sort and
            // filter is decided inside the procedure.
            parms[2].Value = sortExpression;
            parms[3].Value = criteria;

            // The reader must be disposed before parms[4] is read. SQL Server sends return values
            // after the result rows, so reading it inside the using block would not yet show the
            // count.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sprocName, parms))
            {
                while (reader.Read())
                {
                    // Parse
                    returnCollection.Add(PopulateSite_EnvironmentFromDataReader(reader));
                }//end while
            }//end using

            //get the totalRecords returned
            totalRecords = (int)(parms[4].Value);

            // Return
            return returnCollection;
        }
        #endregion

        #region Utility methods

        /// <summary> 
        /// 用 DataReader 的当前记录为 Site_Environment 的属性赋值。 
        /// </summary> 
        private IEnvironment PopulateSite_EnvironmentFromDataReader(SqlDataReader reader)
        {
            // Maps the reader's current row by column name. GetOrdinal throws if a column is
            // missing, and a NULL column leaves the matching property at its default; for example,
            // Name stays null.
            Site_Environment site_Environment = new Site_Environment();

            int indexOfID = reader.GetOrdinal("ID");
            if (!reader.IsDBNull(indexOfID))
            {
                site_Environment.ID = reader.GetInt32(indexOfID);
            }//end if

            int indexOfName = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(indexOfName))
            {
                site_Environment.Name = reader.GetString(indexOfName);
            }//end if

            int indexOfType = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(indexOfType))
            {
                site_Environment.Type = reader.GetString(indexOfType);
            }//end if

            int indexOfParm = reader.GetOrdinal("Parm");
            if (!reader.IsDBNull(indexOfParm))
            {
                site_Environment.Parm = reader.GetString(indexOfParm);
            }//end if

            return site_Environment;
        }
        #endregion
    }//end class

}//Namespace
