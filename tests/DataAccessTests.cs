using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Evaluation;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.DataAccess.SQLServer.Evaluation;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The data layer with no SQL Server: Web.config points the connection strings at this
    /// machine, where none listens, so each command fails when it connects.
    /// </summary>
    public class DataAccessTests
    {
        [Fact]
        public void AddingAnObjectTypeBuildsAndCachesTheProcedureParametersThenFailsWithoutAServer()
        {
            var dal = new Evaluation_b_ObjTypeDataAccess();
            Assert.Throws<SqlException>(() => dal.Add(new Evaluation_b_ObjType { ObjTypeCode = "E1", ObjTypeName = "课件" }));

            SqlParameter[] cached = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, "dbo.Pr_evaluation_b_ObjType_Insert");
            Assert.Equal(new[] { "@ObjTypeCode", "@ObjTypeName" }, Array.ConvertAll(cached, p => p.ParameterName));
            Assert.Equal(4, cached[0].Size);
            // the values of the call stay with the call, not in the cache
            Assert.Null(cached[0].Value);
        }

        [Fact]
        public void ParameterCacheHandsOutCopiesAndNothingForAnUnknownCommand()
        {
            SqlHelperParameterCache.CacheParameterSet("cache-test", "dbo.P", new SqlParameter("@Id", SqlDbType.Int));
            SqlParameter[] first = SqlHelperParameterCache.GetCachedParameterSet("cache-test", "dbo.P");
            first[0].Value = 5;
            SqlParameter[] second = SqlHelperParameterCache.GetCachedParameterSet("cache-test", "dbo.P");
            Assert.NotSame(first[0], second[0]);
            Assert.Null(second[0].Value);
            Assert.Null(SqlHelperParameterCache.GetCachedParameterSet("cache-test", "dbo.Other"));
        }

        [Fact]
        public void FailedCommandSendsNullAsDbNullAndReleasesItsParameters()
        {
            var name = new SqlParameter("@Name", SqlDbType.VarChar, 50);
            var id = new SqlParameter("@Id", SqlDbType.Int) { Direction = ParameterDirection.Output };
            Assert.Throws<SqlException>(() => SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, "dbo.P", name, id));
            Assert.Equal(DBNull.Value, name.Value);
            Assert.Null(id.Value);
            // a parameter still held by the failed command could not join another one
            new SqlCommand().Parameters.Add(name);
            Assert.Throws<SqlException>(() => SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.Text, "select 1", id));
            new SqlCommand().Parameters.Add(id);
        }
    }
}
