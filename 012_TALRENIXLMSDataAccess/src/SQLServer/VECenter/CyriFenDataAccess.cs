/*
 * Fetches statistics from SQL Server stored procedures by province, district, class, school level,
 * specialty and student behavior, each returned as the first table of the result. Every method
 * takes the procedure's parameter array from SqlHelperParameterCache under its connection string
 * and name, builds and caches it on first use, fills in values by index and runs it through
 * SqlHelper.ExecuteDataset. Several procedures are called in pairs under the same name, once on
 * ConnectionString.LMSRead and once on ConnectionString.LoggingWrite; the cache key includes the
 * connection, so each member of a pair keeps its own entry. Level numbers 1 and 2 map to 小学 and
 * 初中, and any other number maps to an empty string.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using log4net;
namespace TALRENIX.LMS.DataAccess.SQLServer.VECenter
{
	/// <summary>
	/// Keeps no fields; all state lives in the parameter cache, which is keyed by connection string
	/// and procedure name.
	/// </summary>
	public class CyriFenDataAccess
	{
		#region 读取省学习中心统计信息 老版从LMS中读取
		/// <summary>
		/// 读取省学习中心统计信息 老版
		/// </summary>
		/// <param name="levelType">学段</param>
		/// <returns></returns>
		public DataTable GetGpProvinceStatisticLms(int levelType)
		{
			string spName = "dbo.Pr_gp_GetProvinceStatistic";
			string levelName = "";
			// The int becomes the text value of @LevelName: 1 gives 小学, 2 gives 初中, and 0 or 3
			// give an empty string.
			if(levelType == 1)
				levelName = "小学";
			else if(levelType == 2)
				levelName = "初中";
			else
				levelName = "";

			// Whichever method first caches this connection and procedure pair defines its array,
			// so any other method using the same pair must build the same parameters in the same
			// order.
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spName);
			if (commandParameters == null)
			{
				// The array order has to match the index assignments below, where [0] is
				// @LevelName.
				commandParameters = new SqlParameter[]{
														  new SqlParameter("@LevelName", SqlDbType.VarChar,10)
													  };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spName,commandParameters);
			}
			commandParameters[0].Value = levelName;	
			// Only the first result set is returned; any further tables in the DataSet are
			// dropped.
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters).Tables[0];
		}

		#endregion

		#region 各省学段统计
		/// <summary>
		/// 各省学段统计 老版
		/// </summary>
		/// <param name="levelType">学段</param>
		/// <returns></returns>
		public DataTable GetGpProvinceLevelStatistic(int levelType)
		{
			// Same flow as the province query, but with a different procedure; its cache entry is
			// separate because the name differs.
			string spName = "dbo.Pr_gp_GetProvinceLevelStatistic";
			string levelName = "";
			if(levelType == 1)
				levelName = "小学";
			else if(levelType == 2)
				levelName = "初中";
			else
				levelName = "";
			// Cached under LMSRead with this procedure name.
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
														  new SqlParameter("@LevelName", SqlDbType.VarChar,10)
													  };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spName,commandParameters);
			}
			commandParameters[0].Value = levelName;
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters).Tables[0];
		}
		#endregion

		#region 读取省学习中心统计信息 从weblog中读取
		/// <summary>
		/// 读取省学习中心统计信息  从weblog
		/// </summary>
		/// <param name="levelType">学段</param>
		/// <returns></returns>
		public DataTable GetGpProvinceStatisticWebLog(int levelType)
		{
			// Same procedure name as GetGpProvinceStatisticLms, but run against LoggingWrite, so
			// it reads that database's copy.
			string spName = "dbo.Pr_gp_GetProvinceStatistic";
			string levelName = "";
			if(levelType == 1)
				levelName = "小学";
			else if(levelType == 2)
				levelName = "初中";
			else
				levelName = "";

			// A separate cache entry from the LMSRead call, since the connection string is part of
			// the key.
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite,spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
														  new SqlParameter("@LevelName", SqlDbType.VarChar,10)
													  };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite,spName,commandParameters);
			}
			commandParameters[0].Value = levelName;	
			return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite,CommandType.StoredProcedure,spName,commandParameters).Tables[0];
		}
		#endregion

		#region  读取某省各个区县统计信息 老版 从LMS中读取
		/// <summary>
		/// 读取某省各个区县统计信息  老版
		/// </summary>
		/// <param name="province">省份</param>
		/// <param name="specialityID">专业</param>
		/// <param name="showQuxian">显示区县名称  1 显示，其他不显示</param>
		/// <returns></returns>
		public DataTable GetGpQxStatisticLms(string province,int specialityID,int showQuxian)
		{
			// showQuxian is passed through unchanged; the procedure decides what 1 and other
			// values do.
			string spName = "dbo.Pr_gp_GetQxStatistic";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
														  new SqlParameter("@Province", SqlDbType.VarChar,10),
														  new SqlParameter("@SpecialityID", SqlDbType.Int,4),
														  new SqlParameter("@ShowQuxian", SqlDbType.Int,4)
													  };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spName,commandParameters);
			}
			// Indexes 0 to 2 follow the array order above: @Province, @SpecialityID, @ShowQuxian.
			commandParameters[0].Value = province;	
			commandParameters[1].Value = specialityID;
			commandParameters[2].Value = showQuxian;
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters).Tables[0];
		}
		#endregion

		#region 根据条件获得班级区县统计信息 老版及web_log新版通用
		/// <summary>
		/// 根据条件获得班级区县统计信息 老版及web_log新版通用
		/// </summary>
		/// <param name="provinceCode">省份编码</param>
		/// <param name="lCenterCode">学习中心编码</param>
		/// <param name="showQuxian">1 显示区县  其他  不显示</param>
		/// <returns></returns>
		public DataTable GetGpClassQxStatistic(string provinceCode,string lCenterCode,int showQuxian)
		{
			// Runs only on LMSRead; there is no LoggingWrite variant here.
			string spName = "dbo.Pr_gp_GetClassQxStatistic";

			// Three parameters, matched by index: @ProvinceCode, @LCenterCode, @ShowQuxian.
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
														  new SqlParameter("@ProvinceCode", SqlDbType.VarChar,10),
														  new SqlParameter("@LCenterCode", SqlDbType.VarChar,10),
														  new SqlParameter("@ShowQuxian", SqlDbType.Int,4)
													  };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spName,commandParameters);
			}
			commandParameters[0].Value = provinceCode;	
			commandParameters[1].Value = lCenterCode;
			commandParameters[2].Value = showQuxian;
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters).Tables[0];
		}
		#endregion

		#region 获取班级学段统计 老版及weblog新版通用
		/// <summary>
		/// 获取班级学段统计 老版及weblog新版通用
		/// </summary>
		/// <param name="provinceCode">省份编码</param>
		/// <param name="level">学段</param>
		/// <returns></returns>
		public DataTable GetGpClassStatistic(string provinceCode,int level)
		{
			// The level is mapped after the cache step, but it still goes into index 1, @Level.
			string spName = "dbo.Pr_gp_GetClassStatistic";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
														  new SqlParameter("@ProvinceCode", SqlDbType.VarChar,10),
														  new SqlParameter("@Level", SqlDbType.VarChar,10)
													  };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spName,commandParameters);
			}
			// Same mapping as the province queries: 1 gives 小学, 2 gives 初中, other values an empty
			// string.
			string strLevel = "";
			if(level == 1)
				strLevel = "小学";
			else if(level == 2)
				strLevel = "初中";
			else
				strLevel = "";
			commandParameters[0].Value = provinceCode;	
			commandParameters[1].Value = strLevel;
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters).Tables[0];
		}

		#endregion

		#region 读取专业区县统计 web_log 新版
		/// <summary>
		/// 读取专业区县统计 web_log 新版
		/// </summary>
		/// <param name="province">省份</param>
		/// <param name="specialityID">专业</param>
		/// <param name="showQuxian">显示区县名称  1 显示，其他不显示</param>
		/// <returns></returns>
		public DataTable GetGpQxStatisticWebLog(string province,int specialityID,int showQuxian)
		{
			// LoggingWrite counterpart of GetGpQxStatisticLms, with the same three parameters in
			// the same order.
			string spName = "dbo.Pr_gp_GetQxStatistic";

			// Kept apart from the LMSRead entry for this procedure by its connection string.
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite,spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
														  new SqlParameter("@Province", SqlDbType.VarChar,10),
														  new SqlParameter("@SpecialityID", SqlDbType.Int,4),
														  new SqlParameter("@ShowQuxian", SqlDbType.Int,4)
													  };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite,spName,commandParameters);
			}
			commandParameters[0].Value = province;	
			commandParameters[1].Value = specialityID;
			commandParameters[2].Value = showQuxian;
			return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite,CommandType.StoredProcedure,spName,commandParameters).Tables[0];
		}
		#endregion

		#region 根据条件专业区县统计学生行为信息 老版 
		/// <summary>
		/// 根据条件专业区县统计学生行为信息 老版 
		/// </summary>
		/// <param name="specialityID">专业ID</param>
		/// <param name="quxian">区县名称  为空 全部</param>
		/// <returns></returns>
		public DataTable GetGpStuBehaviorBySpecQxLms(int specialityID,string quxian)
		{
			// quxian is passed as given, up to 100 characters; handling an empty value is left to
			// the procedure.
			string spName = "dbo.Pr_gp_GetStuBehaviorBySpecQx";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
														  new SqlParameter("@SpecialityID", SqlDbType.Int,4),
														  new SqlParameter("@quxian", SqlDbType.VarChar,100)
													  };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spName,commandParameters);
			}
			commandParameters[0].Value = specialityID;	
			// Index 1 is @quxian, the second entry of the array built above.
			commandParameters[1].Value = quxian;
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters).Tables[0];
		}
		#endregion

		#region 根据条件专业区县统计学生行为信息 WebLog 
		/// <summary>
		/// 根据条件专业区县统计学生行为信息 WebLog 
		/// </summary>
		/// <param name="specialityID">专业ID</param>
		/// <param name="quxian">区县名称  为空 全部</param>
		/// <returns></returns>
		public DataTable GetGpStuBehaviorBySpecQxWeblog(int specialityID,string quxian)
		{
			// LoggingWrite counterpart of GetGpStuBehaviorBySpecQxLms.
			string spName = "dbo.Pr_gp_GetStuBehaviorBySpecQx";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite,spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
														  new SqlParameter("@SpecialityID", SqlDbType.Int,4),
														  new SqlParameter("@quxian", SqlDbType.VarChar,100)
													  };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite,spName,commandParameters);
			}
			commandParameters[0].Value = specialityID;	
			commandParameters[1].Value = quxian;
			return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite,CommandType.StoredProcedure,spName,commandParameters).Tables[0];
		}
		#endregion

		#region 获取学员统计信息  weblog及老版lms通用
		/// <summary>
		/// 获取学员统计信息
		/// </summary>
		/// <param name="provinceCode">省份编码</param>
		/// <param name="lcenterCode">学习中心编码</param>
		/// <param name="quxian">区县名称 如果不传 查询全部</param>
		/// <returns></returns>
		public DataTable GetGpStudentStatistic(string provinceCode,string lcenterCode,string quxian)
		{
			// Runs on LMSRead only; an empty or null quxian is passed on to the procedure as it
			// is.
			string spName = "dbo.Pr_gp_GetStuBehavior";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
														  new SqlParameter("@ProvinceCode", SqlDbType.VarChar,10),
														  new SqlParameter("@LCenterCode", SqlDbType.VarChar,10),
														  new SqlParameter("@quxian", SqlDbType.VarChar,100)
													  };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spName,commandParameters);
			}
			commandParameters[0].Value = provinceCode;	
			commandParameters[1].Value = lcenterCode;
			// Index 2 is @quxian, after @ProvinceCode and @LCenterCode.
			commandParameters[2].Value = quxian;
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters).Tables[0];
		}
		#endregion

		#region 根据省份统计行为信息 老版
		/// <summary>
		/// 根据省份统计行为信息 老版
		/// </summary>
		/// <param name="Province">省份名称</param>
		/// <returns></returns>
		public DataTable GetGpProvinceStuBehaviorLms(string Province)
		{
			// @Province here is declared with 100 characters, unlike the 10 in the district
			// queries.
			string spName = "dbo.Pr_gp_GetProvinceStuBehavior";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
														  new SqlParameter("@Province", SqlDbType.VarChar,100)
													  };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spName,commandParameters);
			}
			commandParameters[0].Value = Province;	
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,commandParameters).Tables[0];
		}

		#endregion

		#region 根据省份统计行为信息 WebLog
		/// <summary>
		/// 根据省份统计行为信息 WebLog
		/// </summary>
		/// <param name="Province">省份名称</param>
		/// <returns></returns>
		public DataTable GetGpProvinceStuBehaviorWeblog(string Province)
		{
			// LoggingWrite counterpart of GetGpProvinceStuBehaviorLms, with the same single
			// @Province parameter.
			string spName = "dbo.Pr_gp_GetProvinceStuBehavior";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite,spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
														  new SqlParameter("@Province", SqlDbType.VarChar,100)
													  };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite,spName,commandParameters);
			}
			// The province name is the only value set before execution.
			commandParameters[0].Value = Province;	
			return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite,CommandType.StoredProcedure,spName,commandParameters).Tables[0];
		}
		#endregion
	}
}
