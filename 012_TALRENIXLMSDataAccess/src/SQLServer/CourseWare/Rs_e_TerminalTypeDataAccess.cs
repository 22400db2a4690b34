/*
 * Reads terminal type rows filtered by one integer flag through a stored procedure on the read
 * connection and returns them as a DataTable.
 */
using System.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
	/// <summary>
	/// Rs_e_TerminalTypeDataAccess 的摘要说明。
	/// </summary>
	public class Rs_e_TerminalTypeDataAccess
	{
		public Rs_e_TerminalTypeDataAccess()
		{
		}


		/// <summary>
		/// Caches the one-parameter set on first use, assigns the flag and returns the first table
		/// of the resulting DataSet. A result set with no rows still yields that table, only empty.
		/// </summary>
		public DataTable GetByIsNeedTranCode(int isNeedTranCode)
		{
			DataTable dt;
			const string spname = "dbo.Pr_rs_e_TermialType_GetByIsNeedTranCode";
			SqlParameter[] parameterValues=SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spname);

			if (parameterValues == null) 
			{
				parameterValues = new SqlParameter[]{
														new SqlParameter("@sNeedTranCode",SqlDbType.Int)
													};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spname, parameterValues);
			}

			parameterValues[0].Value = isNeedTranCode;

			dt = SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure, spname, parameterValues).Tables[0];
			return dt;
		}
	}
}
