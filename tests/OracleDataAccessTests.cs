/*
 * Exercises two data access helpers without a database. The Oracle helper builds a command from a
 * caller's parameter collection and later copies output values back into it. The ODBC parameter
 * cache stores one parameter set per connection string and command text. Both tests check that
 * what a helper hands out is a copy, so changes on one side do not reach the other. The ODBC test
 * also checks that the parameters bind by position to ? placeholders.
 */
using System.Data;
using System.Data.Odbc;
using System.Data.OracleClient;
using OdbcSpace;
using TALRENIX.Oracle.Data;
using Xunit;

namespace TALRENIX.Tests
{
    public class OracleDataAccessTests
    {
        [Fact]
        public void OracleHelper_BindsCopiesOfTheCallersParametersAndHandsOutputValuesBack()
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("v_studentcode", OracleType.VarChar).Value = "S001";
            parameters.Add("v_OperateInfo", OracleType.VarChar, 1000).Direction = ParameterDirection.Output;

            OracleCommand cmd = OracleHelper.BuildCommand(CommandType.StoredProcedure, "Jw_Stucourse_I", parameters);
            Assert.Equal(CommandType.StoredProcedure, cmd.CommandType);
            Assert.Equal("Jw_Stucourse_I", cmd.CommandText);
            Assert.Equal(2, cmd.Parameters.Count);
            // NotSame shows the command holds its own parameter objects, while the name, value and
            // direction checks show these keep the caller's settings; the caller's collection
            // still has its two entries.
            Assert.NotSame(parameters[0], cmd.Parameters[0]);
            Assert.Equal("v_studentcode", cmd.Parameters[0].ParameterName);
            Assert.Equal("S001", cmd.Parameters[0].Value);
            Assert.Equal(ParameterDirection.Output, cmd.Parameters[1].Direction);
            Assert.Equal(2, parameters.Count);

            // Only output parameters are copied back: the changed input value stays S001 in the
            // caller's collection, while the output takes the value set on the command.
            cmd.Parameters[0].Value = "changed";
            cmd.Parameters[1].Value = "选课成功";
            OracleHelper.CopyOutputValues(cmd, parameters);
            Assert.Equal("S001", parameters["v_studentcode"].Value);
            Assert.Equal("选课成功", parameters["v_OperateInfo"].Value);

            // A null collection gives a command with an empty parameter list.
            Assert.Empty(OracleHelper.BuildCommand(CommandType.Text, "select 1 from dual", null).Parameters);
        }

        [Fact]
        public void OdbcParameterCache_HandsOutFreshCopiesPerConnectionAndText()
        {
            string sql = "select \"LogID\" from \"tb_e_UserLog\" where \"UserID\"=? and \"ClientIP\"=?";
            Assert.Null(OdbcHelperParameterCache.GetCachedParameterSet("DSN=a", sql));
            OdbcHelperParameterCache.CacheParameterSet("DSN=a", sql,
                new OdbcParameter("?", OdbcType.Int), new OdbcParameter("?", OdbcType.NVarChar, 50));

            OdbcParameter[] first = OdbcHelperParameterCache.GetCachedParameterSet("DSN=a", sql);
            first[0].Value = 7;
            first[1].Value = "127.0.0.1";
            OdbcParameter[] second = OdbcHelperParameterCache.GetCachedParameterSet("DSN=a", sql);
            Assert.NotSame(first[0], second[0]);
            // A later copy has no value, so values set on one copy reach neither the cached set
            // nor other copies, while type and size are kept.
            Assert.Null(second[0].Value);
            Assert.Equal(OdbcType.NVarChar, second[1].OdbcType);
            Assert.Equal(50, second[1].Size);
            // The cache key includes the connection string, so the same text under another DSN
            // misses.
            Assert.Null(OdbcHelperParameterCache.GetCachedParameterSet("DSN=b", sql));

            // the copies bind in array order to the ? placeholders
            OdbcCommand cmd = OdbcHelper.PrepareCommand(new OdbcConnection(), CommandType.Text, sql, first);
            Assert.Equal(sql, cmd.CommandText);
            Assert.Same(first[0], cmd.Parameters[0]);
            Assert.Equal("127.0.0.1", cmd.Parameters[1].Value);
        }
    }
}
