/*
 * Reads and writes point unit records through stored procedures on the LoggingWrite connection
 * string, using the unit's code string as the key throughout. Each method that takes parameters
 * gets its set from SqlHelperParameterCache by connection string and procedure name. It builds and
 * caches the set the first time, sets values by position, and runs the procedure with SqlHelper.
 * Insert and update send the same three fields in the same order, with null properties sent as
 * DBNull. Reader rows become entities through one private mapper, and GetAllPointUnit returns the
 * same query as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using TALRENIX.LMS.BusinessEntities.Mall;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Mall
{
    public class Mall_e_PointUnitDataAccess
    {
        /// <summary>
        /// The caller supplies the code. Nothing is read back, since no output parameter is
        /// declared.
        /// </summary>
        public void Add(Mall_e_PointUnit mall_e_PointUnit)
        {
            const string storedProcedureName = @"dbo.Pr_Mall_e_PointUnit_Insert";
            // Index 0 is the code, 1 the name and 2 the remark; the assignments below rely on this
            // order.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, storedProcedureName); if (parameterValues == null)
            {
                // Values longer than the declared sizes (50, 50 and 100 characters) are cut to
                // those lengths when sent.
                parameterValues = new SqlParameter[] { new SqlParameter("@PointUnitCode", SqlDbType.VarChar, 50)
                                                        , new SqlParameter("@PointUnitName", SqlDbType.VarChar, 50)
                                                        , new SqlParameter("@Remark", SqlDbType.VarChar, 100) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, storedProcedureName, parameterValues);
            }
            // A null property is sent as DBNull so the column receives SQL NULL. The same rule
            // applies to the name and remark.
            if (mall_e_PointUnit.PointUnitCode != null)
                parameterValues[0].Value = mall_e_PointUnit.PointUnitCode;
            else
                parameterValues[0].Value = DBNull.Value;
            if (mall_e_PointUnit.PointUnitName != null)
                parameterValues[1].Value = mall_e_PointUnit.PointUnitName;
            else
                parameterValues[1].Value = DBNull.Value;
            if (mall_e_PointUnit.Remark != null)
                parameterValues[2].Value = mall_e_PointUnit.Remark;
            else
                parameterValues[2].Value = DBNull.Value;
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, storedProcedureName, parameterValues);
        }

        /// <summary>
        /// Deletes by code. The code is passed through unchanged, without the DBNull substitution
        /// used in Add and Save.
        /// </summary>
        public void Remove(string pointUnitCode)
        {
            const string storedProcedureName = @"dbo.Pr_Mall_e_PointUnit_Delete";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, storedProcedureName); if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] { new SqlParameter("@PointUnitCode", SqlDbType.VarChar, 50) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, storedProcedureName, parameterValues);
            }
            parameterValues[0].Value = pointUnitCode;
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, storedProcedureName, parameterValues);
        }

        /// <summary>
        /// Sends the same three fields in the same positions as Add, with nulls mapped to DBNull.
        /// </summary>
        public void Save(Mall_e_PointUnit mall_e_PointUnit)
        {
            const string storedProcedureName = @"dbo.Pr_Mall_e_PointUnit_Update";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, storedProcedureName); if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] { new SqlParameter("@PointUnitCode", SqlDbType.VarChar, 50)
                                                        , new SqlParameter("@PointUnitName", SqlDbType.VarChar, 50)
                                                        , new SqlParameter("@Remark", SqlDbType.VarChar, 100) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, storedProcedureName, parameterValues);
            }
            if (mall_e_PointUnit.PointUnitCode != null)
                parameterValues[0].Value = mall_e_PointUnit.PointUnitCode;
            else
                parameterValues[0].Value = DBNull.Value;
            if (mall_e_PointUnit.PointUnitName != null)
                parameterValues[1].Value = mall_e_PointUnit.PointUnitName;
            else
                parameterValues[1].Value = DBNull.Value;
            if (mall_e_PointUnit.Remark != null)
                parameterValues[2].Value = mall_e_PointUnit.Remark;
            else
                parameterValues[2].Value = DBNull.Value;
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, storedProcedureName, parameterValues);
        }

        /// <summary>
        /// Looks up by code string. Returns null when the procedure yields no row, and maps only
        /// the first row otherwise.
        /// </summary>
        public Mall_e_PointUnit GetById(string pointUnitCode)
        {
            Mall_e_PointUnit _mall_e_PointUnit = null;
            const string storedProcedureName = @"dbo.Pr_Mall_e_PointUnit_GetByPk";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, storedProcedureName); if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] { new SqlParameter("@PointUnitCode", SqlDbType.VarChar, 50) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, storedProcedureName, parameterValues);
            }
            parameterValues[0].Value = pointUnitCode;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, storedProcedureName, parameterValues))
            {
                if (reader.Read())
                {
                    _mall_e_PointUnit = PopulateMall_e_PointUnitFromDataReader(reader);
                }
            }
            return _mall_e_PointUnit;
        }

        /// <summary>
        /// Returns an empty list, not null, when no rows come back.
        /// </summary>
        public List<Mall_e_PointUnit> GetAll()
        {
            const string storedProcedureName = @"dbo.Pr_Mall_e_PointUnit_GetAll";
            List<Mall_e_PointUnit> _mall_e_PointUnits = new List<Mall_e_PointUnit>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, storedProcedureName))
            {
                while (reader.Read())
                {
                    _mall_e_PointUnits.Add(PopulateMall_e_PointUnitFromDataReader(reader));
                }
            }
            return _mall_e_PointUnits;
        }

        /// <summary>
        /// Runs the same procedure as GetAll but returns its first result table untyped.
        /// </summary>
        public DataTable GetAllPointUnit()
        {
            const string storedProcedureName = @"dbo.Pr_Mall_e_PointUnit_GetAll";
            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, storedProcedureName).Tables[0];
        }

        /// <summary>
        /// Finds columns by name, so all three names must appear in the result or GetOrdinal
        /// throws. A NULL value leaves the matching property unset.
        /// </summary>
        private Mall_e_PointUnit PopulateMall_e_PointUnitFromDataReader(SqlDataReader reader)
        {
            Mall_e_PointUnit _mall_e_PointUnit = new Mall_e_PointUnit();
            int index;
            index = reader.GetOrdinal("PointUnitCode"); if (!reader.IsDBNull(index))
                _mall_e_PointUnit.PointUnitCode = reader.GetString(index);
            index = reader.GetOrdinal("PointUnitName"); if (!reader.IsDBNull(index))
                _mall_e_PointUnit.PointUnitName = reader.GetString(index);
            index = reader.GetOrdinal("Remark"); if (!reader.IsDBNull(index))
                _mall_e_PointUnit.Remark = reader.GetString(index);
            return _mall_e_PointUnit;
        }
    }
}
