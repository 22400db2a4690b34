using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.CourseWare;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
   /// <summary>
   ///数据访问逻辑类,主要是对数据库操作方法
   /// </summary>
    public class Rs_e_CwCopyrightInfoDataAccess
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="rs_e_CwCopyrightInfo">Rs_e_CwCopyrightInfo实体类</param>
        public void Add(Rs_e_CwCopyrightInfo rs_e_CwCopyrightInfo)
        {
           string procName = "dbo.Pr_rs_e_CwCopyrightInfo_Insert";

           // On a cache miss the array is built and stored, so later inserts reuse the stored set.
           SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);

           if (parameters == null)
           {
	        	// Slot 0 is an output parameter, so the insert procedure supplies the key rather
	        	// than the caller. Slots 1 to 4 are nullable NVarChar strings with declared sizes
	        	// 50, 50, 20 and 50.
	        	parameters = new SqlParameter[] {
                    new SqlParameter("@CopyrightInfoID", SqlDbType.Int, 4, ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@CopyrightName", SqlDbType.NVarChar, 50),
                    new SqlParameter("@CopyrightAddress", SqlDbType.NVarChar, 50),
                    new SqlParameter("@CopyrightTel", SqlDbType.NVarChar, 20),
                    new SqlParameter("@CopyrightEmail", SqlDbType.NVarChar, 50)};

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
           }

					// Slot 0 is left unset because it is output-only. Each null string becomes
					// DBNull, so the procedure receives SQL NULL rather than an unsupplied
					// parameter.
					if (rs_e_CwCopyrightInfo.CopyrightName != null) {parameters[1].Value = rs_e_CwCopyrightInfo.CopyrightName;} else {parameters[1].Value = System.Convert.DBNull;}
					if (rs_e_CwCopyrightInfo.CopyrightAddress != null) {parameters[2].Value = rs_e_CwCopyrightInfo.CopyrightAddress;} else {parameters[2].Value = System.Convert.DBNull;}
					if (rs_e_CwCopyrightInfo.CopyrightTel != null) {parameters[3].Value = rs_e_CwCopyrightInfo.CopyrightTel;} else {parameters[3].Value = System.Convert.DBNull;}
					if (rs_e_CwCopyrightInfo.CopyrightEmail != null) {parameters[4].Value = rs_e_CwCopyrightInfo.CopyrightEmail;} else {parameters[4].Value = System.Convert.DBNull;}

           SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);

           rs_e_CwCopyrightInfo.CopyrightInfoID = (System.Int32) parameters[0].Value;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="copyrightInfoID">自增标识列</param>
        public void Remove(int copyrightInfoID)
        {
           string procName = "dbo.Pr_rs_e_CwCopyrightInfo_Delete";

           SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);

           if (parameters == null)
           {
	        	parameters = new SqlParameter[] {
			        new SqlParameter("@CopyrightInfoID", SqlDbType.Int)};

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
           }

				// Remove sends only the key, and the affected-row count is discarded, so callers
				// cannot tell whether a row existed.
				parameters[0].Value = copyrightInfoID;

           SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="rs_e_CwCopyrightInfo">Rs_e_CwCopyrightInfo实体类</param>
        public void Save(Rs_e_CwCopyrightInfo rs_e_CwCopyrightInfo)
        {
           string procName = "dbo.Pr_rs_e_CwCopyrightInfo_Update";

           SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);

           if (parameters == null)
           {
	        	parameters = new SqlParameter[] {
			        new SqlParameter("@CopyrightInfoID", SqlDbType.Int),
                    new SqlParameter("@CopyrightName", SqlDbType.NVarChar, 50),
                    new SqlParameter("@CopyrightAddress", SqlDbType.NVarChar, 50),
                    new SqlParameter("@CopyrightTel", SqlDbType.NVarChar, 20),
                    new SqlParameter("@CopyrightEmail", SqlDbType.NVarChar, 50)};

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
           }

					// The entity's key goes in slot 0 and the strings in slots 1 to 4, in the
					// array's order, with nulls sent as DBNull.
					parameters[0].Value = rs_e_CwCopyrightInfo.CopyrightInfoID;
					if (rs_e_CwCopyrightInfo.CopyrightName != null) {parameters[1].Value = rs_e_CwCopyrightInfo.CopyrightName;} else {parameters[1].Value = System.Convert.DBNull;}
					if (rs_e_CwCopyrightInfo.CopyrightAddress != null) {parameters[2].Value = rs_e_CwCopyrightInfo.CopyrightAddress;} else {parameters[2].Value = System.Convert.DBNull;}
					if (rs_e_CwCopyrightInfo.CopyrightTel != null) {parameters[3].Value = rs_e_CwCopyrightInfo.CopyrightTel;} else {parameters[3].Value = System.Convert.DBNull;}
					if (rs_e_CwCopyrightInfo.CopyrightEmail != null) {parameters[4].Value = rs_e_CwCopyrightInfo.CopyrightEmail;} else {parameters[4].Value = System.Convert.DBNull;}

           SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);
	    }

        /// <summary>
        /// 根据自增标识列的数据获取数据内容
        /// </summary>
        /// <param name="copyrightInfoID">自增标识列</param>
        public Rs_e_CwCopyrightInfo GetById(int copyrightInfoID)
        {
	        // Remains null when the procedure returns no row.
	        Rs_e_CwCopyrightInfo rs_e_CwCopyrightInfo = null;
           string procName = "dbo.Pr_rs_e_CwCopyrightInfo_GetByPk";

           SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);

           if (parameters == null)
           {
	        	parameters = new SqlParameter[] {
			        new SqlParameter("@CopyrightInfoID", SqlDbType.Int)};

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
           }

				parameters[0].Value = copyrightInfoID;

				// Disposing the reader ends the read before the result is returned.
				using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameters))
				{
					// Only the first row is mapped, and any later rows are ignored.
					if (reader.Read())
					{
						rs_e_CwCopyrightInfo = PopulateRs_e_CwCopyrightInfoFromDataReader(reader);
					}
				}

				return rs_e_CwCopyrightInfo;
        }

	    #region 私有方法

        /// <summary>
        /// 根据SqlDataReader填充Rs_e_CwCopyrightInfo实体类
        /// </summary>
        /// <param name="reader">SqlDataReader</param>
        /// <returns>Rs_e_CwCopyrightInfo实体类</returns>
        private Rs_e_CwCopyrightInfo PopulateRs_e_CwCopyrightInfoFromDataReader(SqlDataReader reader)
        {
            Rs_e_CwCopyrightInfo rs_e_CwCopyrightInfo = new Rs_e_CwCopyrightInfo();
				int copyrightInfoIDIndex = reader.GetOrdinal("CopyrightInfoID");
				if (!reader.IsDBNull(copyrightInfoIDIndex)) { rs_e_CwCopyrightInfo.CopyrightInfoID = reader.GetInt32(copyrightInfoIDIndex); }
				int copyrightNameIndex = reader.GetOrdinal("CopyrightName");
				if (!reader.IsDBNull(copyrightNameIndex)) { rs_e_CwCopyrightInfo.CopyrightName = reader.GetString(copyrightNameIndex); }
				int copyrightAddressIndex = reader.GetOrdinal("CopyrightAddress");
				if (!reader.IsDBNull(copyrightAddressIndex)) { rs_e_CwCopyrightInfo.CopyrightAddress = reader.GetString(copyrightAddressIndex); }
				int copyrightTelIndex = reader.GetOrdinal("CopyrightTel");
				if (!reader.IsDBNull(copyrightTelIndex)) { rs_e_CwCopyrightInfo.CopyrightTel = reader.GetString(copyrightTelIndex); }
				int copyrightEmailIndex = reader.GetOrdinal("CopyrightEmail");
				if (!reader.IsDBNull(copyrightEmailIndex)) { rs_e_CwCopyrightInfo.CopyrightEmail = reader.GetString(copyrightEmailIndex); }
            return rs_e_CwCopyrightInfo;
		    }
	    #endregion
	}
}
