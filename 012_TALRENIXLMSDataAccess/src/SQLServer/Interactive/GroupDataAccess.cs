/*
 * Reads and writes group records in SQL Server through stored procedures, with queries going to
 * the read-side interactive connection string and inserts, updates, status changes and deletes
 * going to the write-side one. Each public method follows the same sequence: fetch the parameter
 * array for its procedure from the SqlHelperParameterCache (building and caching it on first use),
 * fill the values by position, then run the procedure through SqlHelper. Result rows are turned
 * into Group objects by PopulateGroupFromDataReader. Detail queries also call
 * PopulateGroupDetailFromDataReader on the same row, so their procedures must return both the base
 * and the detail columns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.Interactive;


namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
    /// <summary>
    /// Data access for Group entities; it holds no state, and every call works only with its
    /// arguments and the shared parameter cache.
    /// </summary>
    public class GroupDataAccess
    {
        /// <summary>
        /// Returns the first row of the detail procedure as a Group with both base and detail
        /// fields filled, or null when the procedure returns no rows.
        /// </summary>
        public Group GetDetailByPk(int groupID)
        {
            Group instance = null;
            const string PROCNAME = "dbo.Pr_FI_Group_GetDetailByPk";
            // The cache is keyed by connection string plus procedure name, so the array built
            // below is created only when no set is stored for this pair yet.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, PROCNAME);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] 
				{
					new SqlParameter("@GroupID", SqlDbType.Int)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, PROCNAME, parameterValues);
            }

            // The value is set on every call because the parameter set is reused across calls; the
            // index must match the position of @GroupID in the array above.
            parameterValues[0].Value = groupID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, PROCNAME, parameterValues))
            {
                // Only the first row is read; any further rows are ignored.
                if (reader.Read())
                {
                    instance = this.PopulateGroupFromDataReader(reader);
                    // This must run after PopulateGroupFromDataReader because it fills an existing
                    // instance rather than creating one.
                    this.PopulateGroupDetailFromDataReader(reader, instance);
                }
            }
            return instance;
        }

        /// <summary>
        /// Returns one page of groups with detail fields, and reports the overall count through
        /// totalRecords, which comes from the procedure's return value rather than from the number
        /// of rows read.
        /// </summary>
        public List<Group> GetDetailPagedList(int? memberID, int startRowIndex, int maximumRows, string sortExpression,
            GroupCriteria criteria, out int totalRecords)
        {
            string criteriaclause = "";
            // A null criteria object is sent as an empty string, so the procedure always receives
            // a string for @Criteria.
            if (criteria != null)
            {
                criteriaclause = criteria.ToCriteria();
            }
            List<Group> collection = new List<Group>();
            const string PROCNAME = "dbo.Pr_FI_Group_GetDetailPagedList";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, PROCNAME);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] 
				{
                    new SqlParameter("@MemberID", SqlDbType.Int),
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, String.Empty, DataRowVersion.Default, null)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, PROCNAME, parameterValues);
            }

            // The indexes 0 to 4 follow the order the array was declared in; reordering the
            // declarations without changing these assignments would send values to the wrong
            // parameters.
            parameterValues[0].Value = memberID;
            parameterValues[1].Value = startRowIndex;
            parameterValues[2].Value = maximumRows;
            parameterValues[3].Value = sortExpression;
            parameterValues[4].Value = criteriaclause;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, PROCNAME, parameterValues))
            {
                while (reader.Read())
                {
                    Group group = this.PopulateGroupFromDataReader(reader);
                    this.PopulateGroupDetailFromDataReader(reader, group);
                    collection.Add(group);
                }
            }
            // ADO.NET fills return and output parameters only after the reader is closed, so this
            // read has to come after the using block ends.
            totalRecords = (int)parameterValues[5].Value;
            return collection;
        }

        /// <summary>
        /// Adds the joined detail columns to a Group already built from the same row; a NULL column
        /// leaves the property at its current value.
        /// </summary>
        private void PopulateGroupDetailFromDataReader(SqlDataReader reader, Group group)
        {
            int orgOrdinal = reader.GetOrdinal("GroupTypeName");
            //group.GroupTypeName
            if (!reader.IsDBNull(orgOrdinal))
            {
                group.GroupTypeName = reader.GetString(orgOrdinal);
            }

            int creatorNameOrdinal = reader.GetOrdinal("CreatorName");
            //group.CreatorName
            if (!reader.IsDBNull(creatorNameOrdinal))
            {
                group.CreatorName = reader.GetString(creatorNameOrdinal);
            }

            int creatorNickNameOrdinal = reader.GetOrdinal("CreatorNickName");
            //group.CreatorNickName
            if (!reader.IsDBNull(creatorNickNameOrdinal))
            {
                group.CreatorNickName = reader.GetString(creatorNickNameOrdinal);
            }

            int memberCountOrdinal = reader.GetOrdinal("MemberCount");
            //group.MemberCount
            if (!reader.IsDBNull(memberCountOrdinal))
            {
                // GetInt32 requires MemberCount to come back as an int column; another numeric
                // type would throw an InvalidCastException.
                group.MemberCount = reader.GetInt32(memberCountOrdinal);
            }
        }

        public void UpdateGroupStatus(string group, GroupStatusEnum status)
        {
            const string PROCNAME = "dbo.Pr_FI_Group_UpdateStatus";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, PROCNAME);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] 
				{
					new SqlParameter("@GroupID", SqlDbType.VarChar),
					new SqlParameter("@Status", SqlDbType.TinyInt)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, PROCNAME, parameterValues);
            }

            parameterValues[0].Value = group;
            // Convert.ToByte converts the enum's underlying value for the TinyInt parameter; a
            // value above 255 or below 0 would throw an OverflowException before the procedure
            // runs.
            parameterValues[1].Value = Convert.ToByte(status);
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, PROCNAME, parameterValues);
        }

        /// <summary>
        /// Inserts a group and writes the new key back into group.GroupID. A null string property
        /// is stored as NULL, as is a CreateTime left at its default value.
        /// </summary>
        public void Add(Group group)
        {
            const string PROCNAME = "dbo.Pr_FI_Group_Insert";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, PROCNAME);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] 
				{
					new SqlParameter("@GroupID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, String.Empty, DataRowVersion.Default, null),
					new SqlParameter("@GroupName", SqlDbType.NVarChar, 100),
					new SqlParameter("@GroupTypeID", SqlDbType.Int),
					new SqlParameter("@Description", SqlDbType.NVarChar, 500),
					new SqlParameter("@Notice", SqlDbType.NVarChar, 500),
					new SqlParameter("@Icon", SqlDbType.NVarChar, 100),
					new SqlParameter("@CreatorID", SqlDbType.Int),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.TinyInt)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, PROCNAME, parameterValues);
            }

            // A null .NET string has to be swapped for DBNull.Value for the column to be written
            // as NULL; the same rule is applied to Description, Notice and Icon.
            if (group.GroupName != null)
            {
                parameterValues[1].Value = group.GroupName;
            }
            else
            {
                parameterValues[1].Value = DBNull.Value;
            }

            parameterValues[2].Value = group.GroupTypeID;

            if (group.Description != null)
            {
                parameterValues[3].Value = group.Description;
            }
            else
            {
                parameterValues[3].Value = DBNull.Value;
            }

            if (group.Notice != null)
            {
                parameterValues[4].Value = group.Notice;
            }
            else
            {
                parameterValues[4].Value = DBNull.Value;
            }

            if (group.Icon != null)
            {
                parameterValues[5].Value = group.Icon;
            }
            else
            {
                parameterValues[5].Value = DBNull.Value;
            }

            parameterValues[6].Value = group.CreatorID;

            // DateTime.MinValue (for example, an unset CreateTime) falls before the earliest date
            // the SQL datetime type accepts, so it is sent as NULL instead of causing a conversion
            // error.
            if (group.CreateTime != DateTime.MinValue)
            {
                parameterValues[7].Value = group.CreateTime;
            }
            else
            {
                parameterValues[7].Value = DBNull.Value;
            }

            // Status is assigned as-is, so it must already be a value the TinyInt parameter can
            // accept.
            parameterValues[8].Value = group.Status;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, PROCNAME, parameterValues);
            // The output value can be read only after ExecuteNonQuery has run. The cast assumes
            // the procedure set @GroupID; DBNull would throw here.
            group.GroupID = (int)parameterValues[0].Value;
        }

        /// <summary>
        /// Deletes the group with the given key. The number of affected rows is not checked, so an
        /// unknown key produces no error here.
        /// </summary>
        public void Remove(int groupID)
        {
            const string PROCNAME = "dbo.Pr_FI_Group_Delete";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, PROCNAME);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] 
				{
					new SqlParameter("@GroupID", SqlDbType.Int)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, PROCNAME, parameterValues);
            }

            parameterValues[0].Value = groupID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, PROCNAME, parameterValues);
        }

        /// <summary>
        /// Updates every column of an existing group, identified by group.GroupID. It uses the same
        /// null and MinValue rules as Add, so a null property clears the stored column instead of
        /// leaving it unchanged.
        /// </summary>
        public void Save(Group group)
        {
            const string PROCNAME = "dbo.Pr_FI_Group_Update";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, PROCNAME);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] 
				{
					new SqlParameter("@GroupID", SqlDbType.Int),
					new SqlParameter("@GroupName", SqlDbType.NVarChar, 100),
					new SqlParameter("@GroupTypeID", SqlDbType.Int),
					new SqlParameter("@Description", SqlDbType.NVarChar, 500),
					new SqlParameter("@Notice", SqlDbType.NVarChar, 500),
					new SqlParameter("@Icon", SqlDbType.NVarChar, 100),
					new SqlParameter("@CreatorID", SqlDbType.Int),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.TinyInt)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, PROCNAME, parameterValues);
            }

            // Unlike in Add, @GroupID is an input here and selects the row to update.
            parameterValues[0].Value = group.GroupID;

            if (group.GroupName != null)
            {
                parameterValues[1].Value = group.GroupName;
            }
            else
            {
                parameterValues[1].Value = DBNull.Value;
            }

            parameterValues[2].Value = group.GroupTypeID;

            if (group.Description != null)
            {
                parameterValues[3].Value = group.Description;
            }
            else
            {
                parameterValues[3].Value = DBNull.Value;
            }

            if (group.Notice != null)
            {
                parameterValues[4].Value = group.Notice;
            }
            else
            {
                parameterValues[4].Value = DBNull.Value;
            }

            if (group.Icon != null)
            {
                parameterValues[5].Value = group.Icon;
            }
            else
            {
                parameterValues[5].Value = DBNull.Value;
            }

            parameterValues[6].Value = group.CreatorID;

            if (group.CreateTime != DateTime.MinValue)
            {
                parameterValues[7].Value = group.CreateTime;
            }
            else
            {
                parameterValues[7].Value = DBNull.Value;
            }

            parameterValues[8].Value = group.Status;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, PROCNAME, parameterValues);
        }

        /// <summary>
        /// Returns the first row as a Group with base fields only, or null when nothing matches;
        /// use GetDetailByPk when the type name, creator names or member count are needed.
        /// </summary>
        public Group GetById(int groupID)
        {
            Group instance = null;
            const string PROCNAME = "dbo.Pr_FI_Group_GetByPk";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, PROCNAME);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] 
				{
					new SqlParameter("@GroupID", SqlDbType.Int)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, PROCNAME, parameterValues);
            }

            parameterValues[0].Value = groupID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, PROCNAME, parameterValues))
            {
                if (reader.Read())
                {
                    instance = this.PopulateGroupFromDataReader(reader);
                }
            }
            return instance;
        }

        /// <summary>
        /// Loads every row from the GetAll procedure into a list, which is empty when the procedure
        /// returns no rows.
        /// </summary>
        public List<Group> GetAll()
        {
            const string PROCNAME = "dbo.Pr_FI_Group_GetAll";
            List<Group> collection = new List<Group>();
            // The procedure takes no parameters, so null is passed instead of a parameter array
            // and the parameter cache is not used.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, PROCNAME, null))
            {
                while (reader.Read())
                {
                    collection.Add(this.PopulateGroupFromDataReader(reader));
                }
            }
            return collection;
        }

        /// <summary>
        /// A paged query like GetDetailPagedList, but it fills base fields only, takes criteria as
        /// a ready-made string, and has no member filter.
        /// </summary>
        public List<Group> GetPagedList(int startRowIndex, int maximumRows, string sortExpression,
            string criteria, out int totalRecords)
        {
            List<Group> collection = new List<Group>();
            const string PROCNAME = "dbo.Pr_FI_Group_GetPagedList";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, PROCNAME);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] 
				{
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, String.Empty, DataRowVersion.Default, null)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, PROCNAME, parameterValues);
            }

            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            parameterValues[2].Value = sortExpression;
            // The criteria string is passed unchanged; there is no null-to-empty conversion here,
            // unlike in GetDetailPagedList.
            parameterValues[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, PROCNAME, parameterValues))
            {
                while (reader.Read())
                {
                    collection.Add(this.PopulateGroupFromDataReader(reader));
                }
            }
            // Read after the reader is disposed, for the same reason as in GetDetailPagedList; in
            // this array the return value sits at index 4.
            totalRecords = (int)parameterValues[4].Value;
            return collection;
        }

        /// <summary>
        /// Builds a new Group from the current row by column name, so column order in the result
        /// set does not matter. GetOrdinal throws if any of these columns is missing, so every
        /// procedure that uses this method must return all nine.
        /// </summary>
        private Group PopulateGroupFromDataReader(SqlDataReader reader)
        {
            Group instance = new Group();
            int groupIDOrdinal = reader.GetOrdinal("GroupID");
            //instance.GroupID
            if (!reader.IsDBNull(groupIDOrdinal))
            {
                instance.GroupID = reader.GetInt32(groupIDOrdinal);
            }

            int groupNameOrdinal = reader.GetOrdinal("GroupName");
            //instance.GroupName
            if (!reader.IsDBNull(groupNameOrdinal))
            {
                instance.GroupName = reader.GetString(groupNameOrdinal);
            }

            int groupTypeIDOrdinal = reader.GetOrdinal("GroupTypeID");
            //instance.GroupTypeID
            if (!reader.IsDBNull(groupTypeIDOrdinal))
            {
                instance.GroupTypeID = reader.GetInt32(groupTypeIDOrdinal);
            }

            int descriptionOrdinal = reader.GetOrdinal("Description");
            //instance.Description
            if (!reader.IsDBNull(descriptionOrdinal))
            {
                instance.Description = reader.GetString(descriptionOrdinal);
            }

            int noticeOrdinal = reader.GetOrdinal("Notice");
            //instance.Notice
            if (!reader.IsDBNull(noticeOrdinal))
            {
                instance.Notice = reader.GetString(noticeOrdinal);
            }

            int iconOrdinal = reader.GetOrdinal("Icon");
            //instance.Icon
            if (!reader.IsDBNull(iconOrdinal))
            {
                instance.Icon = reader.GetString(iconOrdinal);
            }

            int creatorIDOrdinal = reader.GetOrdinal("CreatorID");
            //instance.CreatorID
            if (!reader.IsDBNull(creatorIDOrdinal))
            {
                instance.CreatorID = reader.GetInt32(creatorIDOrdinal);
            }

            int createTimeOrdinal = reader.GetOrdinal("CreateTime");
            //instance.CreateTime
            if (!reader.IsDBNull(createTimeOrdinal))
            {
                instance.CreateTime = reader.GetDateTime(createTimeOrdinal);
            }

            int statusOrdinal = reader.GetOrdinal("Status");
            //instance.Status
            if (!reader.IsDBNull(statusOrdinal))
            {
                // GetByte requires Status to be a tinyint column, which matches the TinyInt
                // parameter used when writing it.
                instance.Status = reader.GetByte(statusOrdinal);
            }

            return instance;
        }
    }
}
