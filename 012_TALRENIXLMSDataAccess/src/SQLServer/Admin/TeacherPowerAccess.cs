/*
 * Manages the permission data in SQL Server through stored procedures: function groups, teacher
 * roles, functions, the page URLs that belong to a function, and which functions a role may use.
 * Reads go through ConnectionString.LMSRead and writes through ConnectionString.LMSWrite. Each
 * method makes one SqlHelper call with a freshly built SqlParameter array. Write methods report
 * their outcome only through the procedure's RETURN value, read from the last array element after
 * the call. The affected-row count from ExecuteNonQuery is kept in a local but never returned, and
 * the class holds no state.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using TALRENIX.LMS.DataAccess.SQLServer;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Admin
{
	/// <summary>
	///功能模块权限数据库访问类
	/// </summary>
	public class TeacherPowerAccess
	{
		#region ------组、功能列表---------
		/// <summary>
		/// 取得所有功能组
		/// </summary>
		/// <returns></returns>
		public DataSet GetfunctiongroupList()
		{		
			string	strProcName="[AdminPower_GetfunctiongroupList]";      
			// The procedure takes no inputs, so an empty array is passed.
			SqlParameter[]	prams={};

			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,strProcName,prams);
		}

		/// <summary>
		/// 取得角色列表
		/// </summary>
		/// <returns></returns>
		public DataSet GetTeacherRoleList()
		{		
			string	strProcName="[AdminPower_GetTeacherRoleList]";      
			// Like the group list, this is an unfiltered read with no parameters.
			SqlParameter[]	prams={};

			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,strProcName,prams);
		}
			
		#endregion

		#region ------功能查询---------

		/// <summary>
		/// 取得某个具体功能明细
		/// </summary>
		/// <param name="iFunctionID">功能ID</param>
		/// <returns></returns>
		public DataSet GetFunctionByID(int iFunctionID)
		{			
			string	strProcName="[AdminPower_GetFunctionByID]";

			SqlParameter[]	prams={
									new SqlParameter("@FunctionID",SqlDbType.Int)
								  };

			// The function id picks one function row, and an unknown id comes back as an empty
			// table.
			prams[0].Value = iFunctionID;

			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,strProcName,prams);
		}

		/// <summary>
		/// 取得某角色拥有的功能列表
		/// </summary>
		/// <param name="strUserRoleCode">角色CODE</param>
		/// <returns></returns>
		public DataSet GetRoleFunctionList(string strUserRoleCode)
		{			
			string	strProcName="[AdminPower_GetFunctionListByTeacherRole]";

			// The role code is sized at 4, so a longer value is cut to its first 4 characters when
			// sent.
			SqlParameter[]	prams={
									new SqlParameter("@UserRoleCode",SqlDbType.VarChar,4)
								  };

			prams[0].Value = strUserRoleCode;

			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,strProcName,prams);
		}

		/// <summary>
		/// 取得某个组下的所有功能列表
		/// </summary>
		/// <param name="strUserRoleCode">角色CODE</param>
		/// <param name="strGroupName">GROUP名称</param>
		/// <returns></returns>
		public DataSet GetFunctionByGroupName(string strUserRoleCode,string strGroupName)
		{			
			string	strProcName="[AdminPower_GetFunctionByGroupName]";

			// Both filters are passed together, so the list is limited to one group and also tied
			// to the given role code.
			SqlParameter[]	prams={
									new SqlParameter("@UserRoleCode",SqlDbType.VarChar,4),
									new SqlParameter("@GroupName",SqlDbType.VarChar,100)
								  };

			prams[0].Value = strUserRoleCode;
			prams[1].Value = strGroupName;

			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,strProcName,prams);
		}

		/// <summary>
		/// 取得某个功能对应的页面URL列表
		/// </summary>
		/// <param name="iFunctionID">功能ID</param>
		/// <returns></returns>
		public DataSet GetPageUrlListByFunctionID(int iFunctionID)
		{			
			string	strProcName="[AdminPower_GetPageUrlListByFunctionID]";

			SqlParameter[]	prams={
									new SqlParameter("@FunctionID",SqlDbType.Int)
								  };

			// Returns the URL rows whose FunctionID matches, which InsertPageUrl creates and
			// DeletePageUrl removes by page code.
			prams[0].Value = iFunctionID;

			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,strProcName,prams);
		}

		#endregion

		#region ------Insert----------
		/// <summary>
		/// 设置或修改某角色对应的功能列表
		/// </summary>
		/// <param name="strUserRoleCode">角色CODE</param>
		/// <param name="strFunctionList">功能ID列表,格式：xxxx$yyyy$zzzz$...--以$隔开</param>
		/// <returns>0--表示失败，1--表示成功</returns>
		public int SetFunctionForTeacherRole(string strUserRoleCode,string strFunctionList)
		{
			string strProcName="AdminPower_SetFunctionForTeacherRole";

			SqlParameter[] prams={
									 new SqlParameter("@UserRoleCode",SqlDbType.VarChar,4),
									 new SqlParameter("@FunctionList",SqlDbType.VarChar,2000),
									 new SqlParameter("@ReturnValue",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,String.Empty,DataRowVersion.Default,null)
								 };

			prams[0].Value = strUserRoleCode;
			// The function ids are joined with $, for example "12$15$20", up to 2000 characters.
			// The procedure does the splitting and the replacing of the role's list.
			prams[1].Value = strFunctionList;
			
			int rows=SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure,strProcName,prams);

			// Index 2 holds the return code only because of its place in the array above, and the
			// same pattern is used in every write method below.
			return (int)prams[2].Value;
		}

		#endregion

		#region ---- Insert/Update/Delete 功能/组 -------

		/// <summary>
		/// 新速一个功能
		/// </summary>
		/// <param name="htFunction">功能hashtable,键如下：FunctionName、FunctionType、GroupName、Description、Status</param>
		/// <returns>-1--该功能已存在；1--成功；-11--操作数据库失败</returns>
		public int InsertFunction(Hashtable htFunction)
		{
			string strProcName="AdminPower_AddFunction";

			SqlParameter[] prams={
									 new SqlParameter("@FunctionName",SqlDbType.VarChar,50),
									 new SqlParameter("@FunctionType",SqlDbType.Int),								
									 new SqlParameter("@Description",SqlDbType.VarChar,200),
									 new SqlParameter("@Status",SqlDbType.Int),
									 new SqlParameter("@GroupName",SqlDbType.VarChar,100),
									 new SqlParameter("@ReturnValue",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,String.Empty,DataRowVersion.Default,null)
								 };

			// Values come straight from the Hashtable, so a missing key yields null and SqlClient
			// treats that parameter as not supplied.
			prams[0].Value = htFunction["FunctionName"];
			prams[1].Value = htFunction["FunctionType"];
			prams[2].Value = htFunction["Description"];
			prams[3].Value = htFunction["Status"];
			// The group is passed by name, not by id, so it must match a name created through
			// InsertGroup.
			prams[4].Value = htFunction["GroupName"];

			int rows=SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure,strProcName,prams);

			// Per the summary, the code is -1 for a duplicate, 1 for success and -11 for a
			// database failure.
			return (int)prams[5].Value;
		}

		/// <summary>
		/// 新速一个组
		/// </summary>
		/// <param name="htGroup">功能hashtable,键如下：GroupName</param>
		/// <returns>-1--该组已存在；1--成功；-11--操作数据库失败</returns>
		public int InsertGroup(Hashtable htGroup)
		{
			string strProcName="AdminPower_AddGroup";

			SqlParameter[] prams={
									 new SqlParameter("@GroupName",SqlDbType.VarChar,50),						
									 new SqlParameter("@ReturnValue",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,String.Empty,DataRowVersion.Default,null)
								 };

			prams[0].Value = htGroup["GroupName"];

			int rows=SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure,strProcName,prams);

			return (int)prams[1].Value;
		}

		/// <summary>
		/// 編集某个组
		/// </summary>
		/// <param name="GroupID">组ID</param>
		/// <param name="GroupName">组名称</param>
		/// <returns>-1--该组已存在；1--成功；-11--操作数据库失败</returns>
		public int EditGroup(int GroupID,string GroupName)
		{
			string strProcName="AdminPower_EditGroup";

			SqlParameter[] prams={
									 new SqlParameter("@GroupID",SqlDbType.Int),	
									 new SqlParameter("@GroupName",SqlDbType.VarChar,50),						
									 new SqlParameter("@ReturnValue",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,String.Empty,DataRowVersion.Default,null)
								 };
			// GroupID selects the row to rename, and GroupName is its new name.
			prams[0].Value = GroupID;
			prams[1].Value = GroupName;

			int rows=SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure,strProcName,prams);

			return (int)prams[2].Value;
		}

		/// <summary>
		/// 編集某个功能
		/// </summary>
		/// <param name="htFunction">功能hashtable,键如下：FunctionID、FunctionName、FunctionType、GroupName、Description、Status</param>
		/// <returns>-1--该功能已存在；1--成功；-11--操作数据库失败</returns>
		public int EditFunction(Hashtable htFunction)
		{
			string strProcName="AdminPower_EditFunction";

			SqlParameter[] prams={
									 new SqlParameter("@FunctionID",SqlDbType.Int),	
									 new SqlParameter("@FunctionName",SqlDbType.VarChar,50),
									 new SqlParameter("@FunctionType",SqlDbType.Int),								
									 new SqlParameter("@Description",SqlDbType.VarChar,200),
									 new SqlParameter("@Status",SqlDbType.Int),
									 new SqlParameter("@GroupName",SqlDbType.VarChar,100),
									 new SqlParameter("@ReturnValue",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,String.Empty,DataRowVersion.Default,null)
								 };

			// FunctionID picks the row to update, and the other keys are the same ones
			// InsertFunction reads.
			prams[0].Value = htFunction["FunctionID"];
			prams[1].Value = htFunction["FunctionName"];
			prams[2].Value = htFunction["FunctionType"];
			prams[3].Value = htFunction["Description"];
			prams[4].Value = htFunction["Status"];
			prams[5].Value = htFunction["GroupName"];

			int rows=SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure,strProcName,prams);

			return (int)prams[6].Value;
		}

		#endregion

		#region ------URL Insert/Update/Delete---------
		
		/// <summary>
		/// 增加一个页面URL
		/// </summary>
		/// <param name="htPageUrl">功能hashtable,键如下：FunctionID、PageUrl、IsMainPage、Status</param>
		/// <returns>-1--该页面URL已存在；1--成功；-11--操作数据库失败</returns>
		public int InsertPageUrl(Hashtable htPageUrl)
		{
			string strProcName="AdminPower_AddPageUrl";

			SqlParameter[] prams={
									 new SqlParameter("@FunctionID",SqlDbType.Int),
									 new SqlParameter("@PageUrl",SqlDbType.VarChar,5000),								
									 new SqlParameter("@IsMainPage",SqlDbType.Int),
									 new SqlParameter("@Status",SqlDbType.Int),
									 new SqlParameter("@ReturnValue",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,String.Empty,DataRowVersion.Default,null)
								 };

			prams[0].Value = htPageUrl["FunctionID"];
			prams[1].Value = htPageUrl["PageUrl"];
			// IsMainPage is sent as an Int, so callers pass a number and not a bool.
			prams[2].Value = htPageUrl["IsMainPage"];
			prams[3].Value = htPageUrl["Status"];

			int rows=SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure,strProcName,prams);

			return (int)prams[4].Value;
		}

		/// <summary>
		/// 删除一个页面URL
		/// </summary>
		/// <param name="iPageCode">页面Code</param>
		/// <returns>存储过程的返回值</returns>
		public int DeletePageUrl(int iPageCode)
		{
			string strProcName="AdminPower_DeletePageUrl";

			SqlParameter[] prams={
									 new SqlParameter("@PageCode",SqlDbType.Int),
									 new SqlParameter("@ReturnValue",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,String.Empty,DataRowVersion.Default,null)
								 };
			// Deletion is by page code, not by URL text, so the code must first be read through
			// GetPageUrlListByFunctionID.
			prams[0].Value = iPageCode;

			int rows=SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure,strProcName,prams);

			// The return code is passed through as-is, and this summary lists no fixed meanings
			// for it.
			return (int)prams[1].Value;
		}


		#endregion

	}
}
