/*
 * Maps Site_Config_Usercontrol entities to SQL Server stored procedures for insert, delete,
 * update, lookup by key, full list and paged list. Writes use ConnectionString.LMSWrite and reads
 * use ConnectionString.LMSRead. Each parameterised method asks SqlHelperParameterCache for its
 * SqlParameter array, building and caching the array on first use. It then fills values by array
 * position and runs the procedure through SqlHelper. Every read method turns rows into entities
 * through PopulateSite_Config_UsercontrolFromDataReader, so the column names used there must match
 * what all read procedures return.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

using TALRENIX.LMS.BusinessEntities.Site;

namespace TALRENIX.LMS.DataAccess.SQLServer.Site
{
	/// <summary>
	/// Has no fields; calls share only the parameter cache, which is keyed by connection string and
	/// procedure name.
	/// </summary>
	public class Site_Config_UsercontrolDataAccess
	{
        #region Public Methods
        /// <summary>
        /// Inserts the entity and writes the database-generated key into its ID property, so the
        /// caller sees the new ID on the same object afterwards.
        /// </summary>
        public void Add(Site_Config_Usercontrol site_Config_Usercontrol)
        {
            const string spName = "dbo.Pr_Site_Config_Usercontrol_Insert";
            // Null until a set has been cached for this connection string and procedure name,
            // which the block below does on first use.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                // The array order is what the positional assignments below depend on: 0 is @ID
                // (output), 1 Name, 2 Path, 3 Status, 4 Description, 5 TypeID. Reordering or
                // inserting a parameter means updating every index that follows.
                parameterValues = new SqlParameter[] {
					new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
					new SqlParameter("@Name", SqlDbType.VarChar, 100),
					new SqlParameter("@Path", SqlDbType.VarChar, 200),
					new SqlParameter("@Status", SqlDbType.Int),
					new SqlParameter("@Description", SqlDbType.VarChar, 1000),
					new SqlParameter("@TypeID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            // Null strings are sent as DBNull.Value so the column receives SQL NULL; a parameter
            // whose Value is left as null is not sent with a value at all.
            if (site_Config_Usercontrol.Name != null)
            {
                parameterValues[1].Value = site_Config_Usercontrol.Name;
            }
            else
            {
                parameterValues[1].Value = DBNull.Value;
            }
            if (site_Config_Usercontrol.Path != null)
            {
                parameterValues[2].Value = site_Config_Usercontrol.Path;
            }
            else
            {
                parameterValues[2].Value = DBNull.Value;
            }
            // Status and TypeID are assigned directly without a null check, unlike the string
            // fields.
            parameterValues[3].Value = site_Config_Usercontrol.Status;
            if (site_Config_Usercontrol.Description != null)
            {
                parameterValues[4].Value = site_Config_Usercontrol.Description;
            }
            else
            {
                parameterValues[4].Value = DBNull.Value;
            }
            parameterValues[5].Value = site_Config_Usercontrol.TypeID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);

            // The output @ID is filled only after execution; the int cast expects the procedure to
            // have set it.
            site_Config_Usercontrol.ID = (int)parameterValues[0].Value;
        }
        /// <summary>
        /// Deletes by key. Any ID is passed straight through, and what a missing row does is left
        /// to the procedure.
        /// </summary>
        public void Remove(int iD)
        {
            const string spName = "dbo.Pr_Site_Config_Usercontrol_Delete";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
					new SqlParameter("@ID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            parameterValues[0].Value = iD;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        public void Save(Site_Config_Usercontrol site_Config_Usercontrol)
        {
            const string spName = "dbo.Pr_Site_Config_Usercontrol_Update";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@Name", SqlDbType.VarChar, 100),
					new SqlParameter("@Path", SqlDbType.VarChar, 200),
					new SqlParameter("@Status", SqlDbType.Int),
					new SqlParameter("@Description", SqlDbType.VarChar, 1000),
					new SqlParameter("@TypeID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            parameterValues[0].Value = site_Config_Usercontrol.ID;
            if (site_Config_Usercontrol.Name != null)
            {
                parameterValues[1].Value = site_Config_Usercontrol.Name;
            }
            else
            {
                parameterValues[1].Value = DBNull.Value;
            }
            if (site_Config_Usercontrol.Path != null)
            {
                parameterValues[2].Value = site_Config_Usercontrol.Path;
            }
            else
            {
                parameterValues[2].Value = DBNull.Value;
            }
            parameterValues[3].Value = site_Config_Usercontrol.Status;
            if (site_Config_Usercontrol.Description != null)
            {
                parameterValues[4].Value = site_Config_Usercontrol.Description;
            }
            else
            {
                parameterValues[4].Value = DBNull.Value;
            }
            parameterValues[5].Value = site_Config_Usercontrol.TypeID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }
        public Site_Config_Usercontrol GetById(int iD)
        {
            // Stays null when the procedure returns no row, so callers must check for null.
            Site_Config_Usercontrol site_Config_Usercontrol = null;
            const string spName = "dbo.Pr_Site_Config_Usercontrol_GetByPK";
            // Read methods cache under LMSRead, so their sets are separate from any cached under
            // LMSWrite.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
					new SqlParameter("@ID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }
            parameterValues[0].Value = iD;

            using (SqlDataReader dr = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
            {
                // Only the first row is used; any further rows are ignored.
                if (dr.Read())
                {
                    site_Config_Usercontrol = PopulateSite_Config_UsercontrolFromDataReader(dr);
                }
            }
            return site_Config_Usercontrol;
        }

        /// <summary>
        /// The procedure takes no parameters, so no cache lookup is needed; an empty result gives
        /// an empty list, not null.
        /// </summary>
        public List<Site_Config_Usercontrol> GetAll()
        {
            const string spName = "dbo.Pr_Site_Config_Usercontrol_GetAll";
            List<Site_Config_Usercontrol> site_Config_UsercontrolList = new List<Site_Config_Usercontrol>();

            using (SqlDataReader dr = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName))
            {
                while (dr.Read())
                {
                    site_Config_UsercontrolList.Add(PopulateSite_Config_UsercontrolFromDataReader(dr));
                }
            }
            return site_Config_UsercontrolList;
        }
        /// <summary>
        /// Returns one page of entities and reports the procedure's RETURN value through
        /// totalRecords.
        /// </summary>
        public List<Site_Config_Usercontrol> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<Site_Config_Usercontrol> site_Config_UsercontrolList = new List<Site_Config_Usercontrol>();
            const string spName = "dbo.Pr_Site_Config_Usercontrol_GetPagedList";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterValues == null)
            {
                // @ReturnValue sits last at index 4 with direction ReturnValue; SortExpression and
                // Criteria are VarChar with no size given.
                parameterValues = new SqlParameter[] {
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }
            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            parameterValues[2].Value = sortExpression;
            // sortExpression and criteria are passed through unchanged; a null one leaves the
            // parameter without a value.
            parameterValues[3].Value = criteria;

            using (SqlDataReader dr = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
            {
                while (dr.Read())
                {
                    site_Config_UsercontrolList.Add(PopulateSite_Config_UsercontrolFromDataReader(dr));
                }
            }
            // Read after the using block because SQL Server delivers return and output values only
            // once the reader is closed; inside the loop the value would not yet be there. The int
            // cast expects the procedure to return a count.
            totalRecords = (int)parameterValues[4].Value;

            return site_Config_UsercontrolList;
        }

        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Builds one entity from the reader's current row by column name, looking up each ordinal
        /// again for every row. A NULL column is skipped, leaving that property at whatever a new
        /// entity holds. Each of ID, Name, Path, Status, Description and TypeID must be present in
        /// the result, or GetOrdinal throws.
        /// </summary>
        private Site_Config_Usercontrol PopulateSite_Config_UsercontrolFromDataReader(SqlDataReader reader)
        {
            Site_Config_Usercontrol site_Config_Usercontrol = new Site_Config_Usercontrol();
            int ordID = reader.GetOrdinal("ID");
            if (!reader.IsDBNull(ordID))
            {
                // GetInt32 and GetString require the columns to be int and string types in the
                // result set; a different type throws rather than converting.
                site_Config_Usercontrol.ID = reader.GetInt32(ordID);
            }
            int ordName = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(ordName))
            {
                site_Config_Usercontrol.Name = reader.GetString(ordName);
            }
            int ordPath = reader.GetOrdinal("Path");
            if (!reader.IsDBNull(ordPath))
            {
                site_Config_Usercontrol.Path = reader.GetString(ordPath);
            }
            int ordStatus = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(ordStatus))
            {
                site_Config_Usercontrol.Status = reader.GetInt32(ordStatus);
            }
            int ordDescription = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordDescription))
            {
                site_Config_Usercontrol.Description = reader.GetString(ordDescription);
            }
            int ordTypeID = reader.GetOrdinal("TypeID");
            if (!reader.IsDBNull(ordTypeID))
            {
                site_Config_Usercontrol.TypeID = reader.GetInt32(ordTypeID);
            }
            return site_Config_Usercontrol;
        }
        #endregion Private Methods
    }
}
