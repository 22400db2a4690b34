/*
 * Maps point item records to and from stored procedures for insert, update, delete and lookup, all
 * on the LoggingWrite connection string. Each method that takes parameters asks
 * SqlHelperParameterCache for a set keyed by connection string and procedure name. It builds and
 * caches the set on first use, fills values by array position, and runs the procedure through
 * SqlHelper. Null string properties are sent as DBNull. Reader rows become entities through one
 * private mapper, while GetAllPointItem returns the same procedure's rows as a raw DataTable.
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
    public class Mall_e_PointItemDataAccess
    {
        /// <summary>
        /// Inserts the item and writes the database-generated key back into the passed entity, so
        /// the caller's object holds the new PointItemID after the call.
        /// </summary>
        public void Add(Mall_e_PointItem mall_e_PointItem)
        {
            const string storedProcedureName = @"dbo.Pr_Mall_e_PointItem_Insert";
            // The array positions are fixed: index 0 is the ID and 1 to 3 are code, name and
            // function. Every assignment below depends on the order used when the set was first
            // cached.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, storedProcedureName); if (parameterValues == null)
            {
                // The long constructor is needed only to mark @PointItemID as a 4-byte int output;
                // the remaining arguments are defaults.
                parameterValues = new SqlParameter[] { new SqlParameter("@PointItemID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null)
                                                        , new SqlParameter("@PointItemCode", SqlDbType.VarChar, 10)
                                                        , new SqlParameter("@PointItemName", SqlDbType.VarChar, 100)
                                                        , new SqlParameter("@CommandFunc", SqlDbType.VarChar, 200) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, storedProcedureName, parameterValues);
            }
            // A null property is sent as DBNull so the column receives SQL NULL. The same rule
            // applies to each of the three strings.
            if (mall_e_PointItem.PointItemCode != null)
                parameterValues[1].Value = mall_e_PointItem.PointItemCode;
            else
                parameterValues[1].Value = DBNull.Value;
            if (mall_e_PointItem.PointItemName != null)
                parameterValues[2].Value = mall_e_PointItem.PointItemName;
            else
                parameterValues[2].Value = DBNull.Value;
            if (mall_e_PointItem.CommandFunc != null)
                parameterValues[3].Value = mall_e_PointItem.CommandFunc;
            else
                parameterValues[3].Value = DBNull.Value;
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, storedProcedureName, parameterValues);
            // The cast expects the procedure to set @PointItemID. If it comes back as DBNull, this
            // line throws InvalidCastException.
            mall_e_PointItem.PointItemID = (int)parameterValues[0].Value;
        }

        /// <summary>
        /// Deletes by key. No affected-row count is returned, so the caller gets no signal when the
        /// ID does not exist.
        /// </summary>
        public void Remove(int pointItemID)
        {
            const string storedProcedureName = @"dbo.Pr_Mall_e_PointItem_Delete";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, storedProcedureName); if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] { new SqlParameter("@PointItemID", SqlDbType.Int) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, storedProcedureName, parameterValues);
            }
            parameterValues[0].Value = pointItemID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, storedProcedureName, parameterValues);
        }

        /// <summary>
        /// Uses the same layout as Add, but here index 0 carries the entity's existing ID as an
        /// input.
        /// </summary>
        public void Save(Mall_e_PointItem mall_e_PointItem)
        {
            const string storedProcedureName = @"dbo.Pr_Mall_e_PointItem_Update";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, storedProcedureName); if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] { new SqlParameter("@PointItemID", SqlDbType.Int)
                                                        , new SqlParameter("@PointItemCode", SqlDbType.VarChar, 10)
                                                        , new SqlParameter("@PointItemName", SqlDbType.VarChar, 100)
                                                        , new SqlParameter("@CommandFunc", SqlDbType.VarChar, 200) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, storedProcedureName, parameterValues);
            }
            parameterValues[0].Value = mall_e_PointItem.PointItemID;
            if (mall_e_PointItem.PointItemCode != null)
                parameterValues[1].Value = mall_e_PointItem.PointItemCode;
            else
                parameterValues[1].Value = DBNull.Value;
            if (mall_e_PointItem.PointItemName != null)
                parameterValues[2].Value = mall_e_PointItem.PointItemName;
            else
                parameterValues[2].Value = DBNull.Value;
            if (mall_e_PointItem.CommandFunc != null)
                parameterValues[3].Value = mall_e_PointItem.CommandFunc;
            else
                parameterValues[3].Value = DBNull.Value;
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, storedProcedureName, parameterValues);
        }

        /// <summary>
        /// Returns null when the procedure yields no row; if it yields several, only the first is
        /// mapped.
        /// </summary>
        public Mall_e_PointItem GetById(int pointItemID)
        {
            Mall_e_PointItem _mall_e_PointItem = null;
            const string storedProcedureName = @"dbo.Pr_Mall_e_PointItem_GetByPk";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, storedProcedureName); if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] { new SqlParameter("@PointItemID", SqlDbType.Int) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, storedProcedureName, parameterValues);
            }
            parameterValues[0].Value = pointItemID;
            // The using block disposes the reader once the single row has been read.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, storedProcedureName, parameterValues))
            {
                if (reader.Read())
                {
                    _mall_e_PointItem = PopulateMall_e_PointItemFromDataReader(reader);
                }
            }
            return _mall_e_PointItem;
        }

        /// <summary>
        /// Returns an empty list, not null, when the procedure yields no rows.
        /// </summary>
        public List<Mall_e_PointItem> GetAll()
        {
            const string storedProcedureName = @"dbo.Pr_Mall_e_PointItem_GetAll";
            List<Mall_e_PointItem> _mall_e_PointItems = new List<Mall_e_PointItem>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, storedProcedureName))
            {
                while (reader.Read())
                {
                    _mall_e_PointItems.Add(PopulateMall_e_PointItemFromDataReader(reader));
                }
            }
            return _mall_e_PointItems;
        }

        /// <summary>
        /// Runs the same procedure as GetAll but returns the first result table untyped, so its
        /// column names come straight from the procedure.
        /// </summary>
        public DataTable GetAllPointItem()
        {
            const string storedProcedureName = @"dbo.Pr_Mall_e_PointItem_GetAll";
            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, storedProcedureName).Tables[0];
        }

        /// <summary>
        /// Finds each column by name, so column order in the result does not matter. All four names
        /// must be present, or GetOrdinal throws.
        /// </summary>
        private Mall_e_PointItem PopulateMall_e_PointItemFromDataReader(SqlDataReader reader)
        {
            Mall_e_PointItem _mall_e_PointItem = new Mall_e_PointItem();
            int index;
            // A NULL column leaves the matching property unset on the new entity. The same check
            // guards each of the four columns.
            index = reader.GetOrdinal("PointItemID"); if (!reader.IsDBNull(index))
                _mall_e_PointItem.PointItemID = reader.GetInt32(index);
            index = reader.GetOrdinal("PointItemCode"); if (!reader.IsDBNull(index))
                _mall_e_PointItem.PointItemCode = reader.GetString(index);
            index = reader.GetOrdinal("PointItemName"); if (!reader.IsDBNull(index))
                _mall_e_PointItem.PointItemName = reader.GetString(index);
            index = reader.GetOrdinal("CommandFunc"); if (!reader.IsDBNull(index))
                _mall_e_PointItem.CommandFunc = reader.GetString(index);
            return _mall_e_PointItem;
        }
    }
}
