/*
 * Reads and writes group membership rows through SQL Server stored procedures. Inserts, updates
 * and deletes use the write connection string, and queries use the read one. Every procedure call
 * first asks SqlHelperParameterCache for a parameter array keyed by connection string and
 * procedure name, and builds and caches one on the first call. It then fills the values by
 * position and runs the procedure through SqlHelper. Result rows become GroupMembers objects
 * through PopulateGroupMembersFromDataReader. The nickname queries build a criteria string and
 * hand it to GetDetailPagedList, which also reads each member's NickName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using TALRENIX.LMS.BusinessEntities.Interactive;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
	/// <summary>
	/// This class is used to create the business entity
	/// </summary>
	public class GroupMembersDataAccess
	{
		/// <summary>
		/// This method is used to insert the business entity
		/// </summary>
		/// <param name="groupMembers">groupMembers object</param>
		public void Add(GroupMembers groupMembers)
		{
			// Insert procedure; its name and the write connection string together form the cache
			// key for the parameter array below.
			string spName = "dbo.Pr_FI_GroupMembers_Insert";

			// Returns null until CacheParameterSet has stored a set under this key, so the array
			// is built only on the first call for this procedure and connection string.
			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSWrite_Interactive, spName);
			if (spParams == null)
			{
				// Values below are assigned by index, so this order (@ID at 0 through
				// @LastVisitTime at 6) must stay in step with the assignments; @ID is an output
				// parameter that receives the new row's key and is given no value here.
				spParams = new SqlParameter[]{
				new SqlParameter("@ID", SqlDbType.Int,    4,    ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
new SqlParameter("@GroupID", SqlDbType.Int),
new SqlParameter("@MemberID", SqlDbType.Int),
new SqlParameter("@MemberType", SqlDbType.TinyInt),
new SqlParameter("@AllowTalk", SqlDbType.TinyInt),
new SqlParameter("@AddingTime", SqlDbType.DateTime),
new SqlParameter("@LastVisitTime", SqlDbType.DateTime)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, spParams);
			}

			spParams[1].Value = groupMembers.GroupID;
			spParams[2].Value = groupMembers.MemberID;
			spParams[3].Value = groupMembers.MemberType;
			spParams[4].Value = groupMembers.AllowTalk;
			// DateTime.MinValue counts as "not set" and is sent as SQL NULL. For example, a new
			// member with AddingTime left at MinValue is stored with a NULL AddingTime, while any
			// other date is passed as it is.
			if(groupMembers.AddingTime != DateTime.MinValue)
				spParams[5].Value = groupMembers.AddingTime;
			else
				spParams[5].Value = DBNull.Value;
			// Same MinValue-to-NULL rule for the last visit time.
			if(groupMembers.LastVisitTime != DateTime.MinValue)
				spParams[6].Value = groupMembers.LastVisitTime;
			else
				spParams[6].Value = DBNull.Value;
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, spParams);
			// The output @ID is read only after the procedure has run, and the entity gets its key
			// here; the cast assumes the procedure always sets @ID to an integer.
			groupMembers.ID = (int) spParams[0].Value;
		}
		/// <summary>
		/// This method is used to delete the business entity
		/// </summary>
		/// <param name="iD">int</param>
		public void Remove(int iD)
		{
			// Deletes a single row by its key; the Remove overload further down deletes by group
			// and a list of members instead.
			string spName = "dbo.Pr_FI_GroupMembers_Delete";

			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSWrite_Interactive, spName);
			if (spParams == null)
			{
				// The cached set for this procedure holds just @ID, filled at index 0.
				spParams = new SqlParameter[]{
				new SqlParameter("@ID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, spParams);
			}

			spParams[0].Value = iD;
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, spParams);
		}
		/// <summary>
		/// This method is used to update the business entity
		/// </summary>
		/// <param name="groupMembers">groupMembers object</param>
		public void Save(GroupMembers groupMembers)
		{
			// Unlike Add, @ID here is an input that tells the procedure which row to overwrite, so
			// the entity must already carry the key set by Add or read back by a query.
			string spName = "dbo.Pr_FI_GroupMembers_Update";

			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSWrite_Interactive, spName);
			if (spParams == null)
			{
				spParams = new SqlParameter[]{
				new SqlParameter("@ID", SqlDbType.Int),
new SqlParameter("@GroupID", SqlDbType.Int),
new SqlParameter("@MemberID", SqlDbType.Int),
new SqlParameter("@MemberType", SqlDbType.TinyInt),
new SqlParameter("@AllowTalk", SqlDbType.TinyInt),
new SqlParameter("@AddingTime", SqlDbType.DateTime),
new SqlParameter("@LastVisitTime", SqlDbType.DateTime)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, spParams);
			}

			// Every column is sent, so a Save overwrites all stored fields with the entity's
			// current values, not only the changed ones.
			spParams[0].Value = groupMembers.ID;
			spParams[1].Value = groupMembers.GroupID;
			spParams[2].Value = groupMembers.MemberID;
			spParams[3].Value = groupMembers.MemberType;
			spParams[4].Value = groupMembers.AllowTalk;
			// As in Add, a MinValue date is written as NULL, so saving an entity whose dates were
			// never set clears them in the row.
			if(groupMembers.AddingTime != DateTime.MinValue)
				spParams[5].Value = groupMembers.AddingTime;
			else
				spParams[5].Value = DBNull.Value;
			if(groupMembers.LastVisitTime != DateTime.MinValue)
				spParams[6].Value = groupMembers.LastVisitTime;
			else
				spParams[6].Value = DBNull.Value;
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, spParams);
		}
		/// <summary>
		/// This method is used to get the business entity
		/// </summary>
		/// <param name="iD">int</param>
		public GroupMembers GetById(int iD)
		{
			// Stays null if the procedure returns no row, which is how callers learn that the ID
			// does not exist.
			GroupMembers groupMembers = null;

			string spName = "dbo.Pr_FI_GroupMembers_GetByPk";

			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSRead_Interactive, spName);
			if (spParams == null)
			{
				spParams = new SqlParameter[]{
				new SqlParameter("@ID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, spParams);
			}

			spParams[0].Value = iD;
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, spParams))
			{
				// Only the first row is read; any further rows from the procedure are ignored.
				if (reader.Read())
					groupMembers = PopulateGroupMembersFromDataReader(reader);
			}

			return groupMembers;
		}
		/// <summary>
		/// This method is used to get all the business entity
		/// </summary>
		public List<GroupMembers> GetAll()
		{
			List<GroupMembers> groupMembersCollection = new List<GroupMembers>();

			string spName = "dbo.Pr_FI_GroupMembers_GetAll";
			// The GetAll procedure takes no parameters, so no parameter set is cached and null is
			// passed.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, null))
			{
			while (reader.Read())
				groupMembersCollection.Add(PopulateGroupMembersFromDataReader(reader));
			}

			return groupMembersCollection;
		}

		/// <summary>
		/// Returns one page of rows and, through totalRecords, the procedure's return value;
		/// sortExpression and criteria are passed to the procedure as text.
		/// </summary>
		public List<GroupMembers> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			List<GroupMembers> groupMembersCollection = new List<GroupMembers>();

			string spName = "dbo.Pr_FI_GroupMembers_GetPagedList";

			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSRead_Interactive, spName);
			if (spParams == null)
			{
				spParams = new SqlParameter[]{
				new SqlParameter("@StartRowIndex", SqlDbType.Int),
				new SqlParameter("@MaximumRows", SqlDbType.Int),
				new SqlParameter("@SortExpression", SqlDbType.VarChar),
				new SqlParameter("@Criteria", SqlDbType.VarChar),
				new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, spParams);
			}
			spParams[0].Value = startRowIndex;
			spParams[1].Value = maximumRows;
			spParams[2].Value = sortExpression;
			spParams[3].Value = criteria;
			// The reader holds its connection until the using block disposes it, and every row is
			// mapped before that.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, spParams))
			{
			while (reader.Read())
				groupMembersCollection.Add(PopulateGroupMembersFromDataReader(reader));
			}
			// Read after the using block because ADO.NET fills return-value and output parameters
			// only once the data reader has been closed.
			totalRecords = (int)spParams[4].Value;
			
			return groupMembersCollection;
		}

		/// <summary>
		/// Shared by every query here and builds a fresh entity from the reader's current row.
		/// Columns are looked up by name, so each procedure must return ID, GroupID, MemberID,
		/// MemberType, AllowTalk, AddingTime and LastVisitTime. A NULL column leaves that property
		/// at whatever value a new GroupMembers holds.
		/// </summary>
		private GroupMembers PopulateGroupMembersFromDataReader(SqlDataReader reader)
		{
			GroupMembers groupMembers = new GroupMembers();
			// GetOrdinal throws if the column is missing from the result set, so a procedure that
			// leaves out a column fails here, not silently.
			int id = reader.GetOrdinal("ID");
			if(!reader.IsDBNull(id))
				groupMembers.ID = reader.GetInt32(id);
			int groupID = reader.GetOrdinal("GroupID");
			if(!reader.IsDBNull(groupID))
				groupMembers.GroupID = reader.GetInt32(groupID);
			int memberID = reader.GetOrdinal("MemberID");
			if(!reader.IsDBNull(memberID))
				groupMembers.MemberID = reader.GetInt32(memberID);
			int memberType = reader.GetOrdinal("MemberType");
			// GetByte requires a tinyint column, matching the TinyInt type used when writing
			// MemberType and AllowTalk.
			if(!reader.IsDBNull(memberType))
				groupMembers.MemberType = reader.GetByte(memberType);
			int allowTalk = reader.GetOrdinal("AllowTalk");
			if(!reader.IsDBNull(allowTalk))
				groupMembers.AllowTalk = reader.GetByte(allowTalk);
			int addingTime = reader.GetOrdinal("AddingTime");
			// A NULL date is not turned back into MinValue here; the property is just left
			// unassigned.
			if(!reader.IsDBNull(addingTime))
				groupMembers.AddingTime = reader.GetDateTime(addingTime);
			int lastVisitTime = reader.GetOrdinal("LastVisitTime");
			if(!reader.IsDBNull(lastVisitTime))
				groupMembers.LastVisitTime = reader.GetDateTime(lastVisitTime);

			return groupMembers;
		}

		/// <summary>
		///  查询某人是否在某群直属成员中存在
		/// </summary>
		/// <param name="memberID"></param>
		/// <param name="groupID"></param>
		/// <returns></returns>
		public List<GroupMembers> GetByMemberID(int memberID,int? groupID)
		{
			// Each matching row becomes one entry, and an empty list means the member was not
			// found.
			List<GroupMembers> groupMembersCollection = new List<GroupMembers>();

			string spName = "dbo.Pr_FI_GroupMembers_GetByMemberID";

			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSRead_Interactive, spName);
			if (spParams == null)
			{
				spParams = new SqlParameter[]{
				new SqlParameter("@MemberID", SqlDbType.Int),
				new SqlParameter("@GroupID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, spParams);
			}
			spParams[0].Value = memberID;
			// groupID is nullable and is assigned as it is; how the procedure treats a missing
			// group filter is decided on the SQL side.
			spParams[1].Value = groupID;
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, spParams))
			{
				while (reader.Read())
					groupMembersCollection.Add(PopulateGroupMembersFromDataReader(reader));
			}

			return groupMembersCollection;
		}
		/// <summary>
		/// 获取指定群成员列表带详细信息的列表
		/// </summary>
		/// <param name="startRowIndex"></param>
		/// <param name="maximumRows"></param>
		/// <param name="sortExpression"></param>
		/// <param name="criteria"></param>
		/// <param name="totalRecords"></param>
		/// <returns></returns>
		public List<GroupMembers> GetDetailPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			// Same paging contract as GetPagedList, but against a procedure whose rows also
			// include a NickName column.
			List<GroupMembers> groupMembersCollection = new List<GroupMembers>();

			string spName = "dbo.Pr_FI_GroupMembers_GetDetailPagedList";

			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSRead_Interactive, spName);
			if (spParams == null)
			{
				spParams = new SqlParameter[]{
				new SqlParameter("@StartRowIndex", SqlDbType.Int),
				new SqlParameter("@MaximumRows", SqlDbType.Int),
				new SqlParameter("@SortExpression", SqlDbType.VarChar),
				new SqlParameter("@Criteria", SqlDbType.VarChar),
				new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, spParams);
			}
			spParams[0].Value = startRowIndex;
			spParams[1].Value = maximumRows;
			spParams[2].Value = sortExpression;
			spParams[3].Value = criteria;
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, spParams))
			{
				while (reader.Read())
				{
					GroupMembers groupMembers = PopulateGroupMembersFromDataReader(reader);
					// Adds NickName from the same row on top of the base columns, so this
					// procedure's result must contain both the base columns and NickName.
					PopulateGroupMembersDetailFromDataReader(reader, groupMembers);
					groupMembersCollection.Add(groupMembers);
				}
			}
			// Read only after the reader is disposed, for the same reason as in GetPagedList.
			totalRecords = (int)spParams[4].Value;

			return groupMembersCollection;
		}
		/// <summary>
		/// 根据昵称获取群成员列表
		/// </summary>
		/// <param name="startRowIndex"></param>
		/// <param name="maximumRows"></param>
		/// <param name="sortExpression"></param>
		/// <param name="nickName"></param>
		/// <param name="groupID"></param>
		/// <param name="totalRecords"></param>
		/// <returns></returns>
		public List<GroupMembers> GetDetailPagedListByNickName(int startRowIndex, int maximumRows, string sortExpression, string nickName, int groupID, out int totalRecords)
		{
			// Turns the group and nickname into the criteria text that GetDetailPagedList passes
			// on, so callers need not write the criteria themselves.
			GroupMembersCriteria groupMembersCriteria = new GroupMembersCriteria();
			groupMembersCriteria.GroupID = groupID;
			groupMembersCriteria.NickName = nickName;
			return this.GetDetailPagedList(startRowIndex, maximumRows, sortExpression, groupMembersCriteria.ToCriteria(), out totalRecords);
		}

        /// <summary>
        /// 根据成员昵称和群排序类型获取群成员列表
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="sortExpression"></param>
        /// <param name="nickName"></param>
        /// <param name="groupID"></param>
        /// <param name="groupMemberSort"></param>
        /// <param name="totalRecords"></param>
        /// <returns></returns>
        public List<GroupMembers> GetDetailPageListByNickNameAndGroupMemberSort(int startRowIndex, int maximumRows, string sortExpression,
            string nickName, int groupID, GroupMemberSortEnum groupMemberSort, out int totalRecords)
        {
            GroupMembersCriteria groupMembersCriteria = new GroupMembersCriteria();
            groupMembersCriteria.GroupID = groupID;
            groupMembersCriteria.NickName = nickName;
            // Converted to a string so that a MemberType condition can be appended to it by text.
            string criteria = groupMembersCriteria.ToCriteria().ToString();
            switch (groupMemberSort)
            {
                // All adds " AND MemberType in (2,3,4) ". For example, a criteria of X for a group
                // becomes X followed by that condition, so members of type 1 are left out.
                case GroupMemberSortEnum.All:
                    criteria += " AND MemberType in (2,3,4) ";  //群友，管理员，创建者
                    break;
                // Normal limits the result to MemberType 1.
                case GroupMemberSortEnum.Normal:
                    criteria += " AND MemberType in (1)";
                    break;
                // Any other sort value leaves the criteria as it came from ToCriteria, so no
                // MemberType filter is applied.
                default:
                    break;
            }
            return this.GetDetailPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
		/// <summary>
		/// 更改群某些成员类型
		/// </summary>
		/// <param name="groupID"></param>
		/// <param name="memberIDs"></param>
		/// <param name="memberType"></param>
		public void UpdateGroupMembersType(int groupID, string memberIDs, GroupMemberTypeEnum memberType)
		{
			// Sets one member type for several members of a group in a single call; memberIDs is
			// one varchar value whose format the procedure must parse.
			string spName = "dbo.Pr_FI_GroupMembers_UpdateMembersType";

			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSWrite_Interactive, spName);
			if (spParams == null)
			{
				spParams = new SqlParameter[]{
				new SqlParameter("@GroupID", SqlDbType.Int),
				new SqlParameter("@MemberIDs", SqlDbType.VarChar),
				new SqlParameter("@MemberType", SqlDbType.TinyInt)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, spParams);
			}

			spParams[0].Value = groupID;
			spParams[1].Value = memberIDs;
			// The enum is cast to int and sent through a TinyInt parameter, so its values must lie
			// between 0 and 255.
			spParams[2].Value = (int)memberType;
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, spParams);
		}
		/// <summary>
		/// 根据群ID和成员IDs删除
		/// </summary>
		/// <param name="groupID"></param>
		/// <param name="memberIDs"></param>
		public void Remove(int groupID, string memberIDs)
		{
			// Deletes by group plus a list of member IDs in one string, unlike Remove(int), which
			// deletes a single row by key.
			string spName = "dbo.Pr_FI_GroupMembers_DeleteByGroupIDAndMemberIDs";

			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSWrite_Interactive, spName);
			if (spParams == null)
			{
				spParams = new SqlParameter[]{
				new SqlParameter("@GroupID", SqlDbType.Int),
				new SqlParameter("@MemberIDs", SqlDbType.VarChar)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, spParams);
			}

			spParams[0].Value = groupID;
			// The whole ID list goes through a single varchar parameter, in the same form as
			// UpdateGroupMembersType uses.
			spParams[1].Value = memberIDs;
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, spParams);
		}

		#region 私有方法

		/// <summary>
		/// 把GroupMembers详细信息添加到集合中
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="groupMembers"></param>
		private void PopulateGroupMembersDetailFromDataReader(SqlDataReader reader, GroupMembers groupMembers)
		{
			// Called only from GetDetailPagedList on a row already mapped by
			// PopulateGroupMembersFromDataReader; it fills NickName on that same entity, and a
			// NULL nickname leaves the property as it was.
			int nickName = reader.GetOrdinal("NickName");
			if (!reader.IsDBNull(nickName))
				groupMembers.NickName = reader.GetString(nickName);
		}

		#endregion
	}
}
