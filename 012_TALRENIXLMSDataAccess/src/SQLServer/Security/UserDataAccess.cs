/*
 * Implements IDataAccess for Site_User rows. Add, Update and Delete cast the incoming object to
 * BusinessEntities.Security.User and call insert, update or delete procedures on LMSWrite. The
 * three Query overloads read from LMSRead and turn each DataRow into a User through
 * User.ConvertDataRowToUser. Query by id and Query by filter build text commands by appending to
 * the shared SelectSql, while the paged Query calls a procedure and takes the total count from its
 * return value. Procedure parameter arrays are built once per connection string and procedure
 * name, stored in SqlHelperParameterCache and filled by index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Security
{
    /// <summary>
    /// 功能描述：用户
    /// </summary>
    public class UserDataAccess : IDataAccess
    {
        #region Ctr

        public UserDataAccess()
        {}

        #endregion

#region Sql

/// <summary>
/// The trailing WHERE 1=1 lets any appended text start with AND, as in " AND UserID=5". The
/// selected columns are what every text query passes to ConvertDataRowToUser, so changing this list
/// changes what that method receives.
/// </summary>
private static string SelectSql=@"
SELECT [UserID]
      ,[LoginName]
      ,[RealName]
      ,[PassWord]
      ,[Email]
      ,[Telphone]
      ,[Description]
      ,[Status]
      ,[Creator]
      ,[CreateTime]
      ,[Modifier]
      ,[ModifyTime]
      ,[RoleID]
  FROM [dbo].[Site_User]WHERE 1=1 ";

#endregion
        #region 实现IDataAccess接口

        /// <summary>
        /// The argument must be a User, or the cast throws InvalidCastException. After the insert,
        /// the new id from the output parameter is written back into user.UserID, so callers can
        /// read it from the same object.
        /// </summary>
        public void Add(object obj)
        {
            BusinessEntities.Security.User user=(BusinessEntities.Security.User)obj;
            string spName = "dbo.Pr_Site_User_Insert";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                SqlParameter[] parameterArrary = new SqlParameter[13];
                // @UserID is declared as Output with size 4 so the procedure can hand back the new
                // id; its input value is never set.
                parameterArrary[0] = new SqlParameter("@UserID",System.Data.SqlDbType.Int,4,ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null);
                parameterArrary[1] = new SqlParameter("@LoginName", SqlDbType.VarChar, 50);
			    parameterArrary[2] = new SqlParameter("@RealName", SqlDbType.VarChar, 50);
			    parameterArrary[3] = new SqlParameter("@PassWord", SqlDbType.VarChar, 50);
			    parameterArrary[4] = new SqlParameter("@Email", SqlDbType.VarChar, 50);
			    parameterArrary[5] = new SqlParameter("@Telphone", SqlDbType.VarChar, 50);
			    parameterArrary[6] = new SqlParameter("@Description", SqlDbType.VarChar, 200);
			    parameterArrary[7] = new SqlParameter("@Status", SqlDbType.Int);
			    parameterArrary[8] = new SqlParameter("@Creator", SqlDbType.VarChar, 50);
			    parameterArrary[9] = new SqlParameter("@CreateTime", SqlDbType.DateTime);
			    parameterArrary[10] = new SqlParameter("@Modifier", SqlDbType.VarChar, 50);
			    parameterArrary[11] = new SqlParameter("@ModifyTime", SqlDbType.DateTime);
			    parameterArrary[12] = new SqlParameter("@RoleID", SqlDbType.Int);
 

                parameterValues = parameterArrary;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }
            // Each nullable string is sent as DBNull.Value when null so the procedure gets SQL
            // NULL. Status, CreateTime, ModifyTime and RoleID are assigned without a null check.
            if (user.LoginName != null)
            {
                parameterValues[1].Value = user.LoginName;
            }
            else
            {
                parameterValues[1].Value = DBNull.Value;
            } 
            if (user.RealName != null)
            {
                parameterValues[2].Value = user.RealName;
            }
            else
            {
                parameterValues[2].Value = DBNull.Value;
            } 
            if (user.PassWord != null)
            {
                parameterValues[3].Value = user.PassWord;
            }
            else
            {
                parameterValues[3].Value = DBNull.Value;
            } 
            if (user.Email != null)
            {
                parameterValues[4].Value = user.Email;
            }
            else
            {
                parameterValues[4].Value = DBNull.Value;
            } 
            if (user.Telphone != null)
            {
                parameterValues[5].Value = user.Telphone;
            }
            else
            {
                parameterValues[5].Value = DBNull.Value;
            } 
            if (user.Description != null)
            {
                parameterValues[6].Value = user.Description;
            }
            else
            {
                parameterValues[6].Value = DBNull.Value;
            }

            parameterValues[7].Value = user.Status; 
            if (user.Creator != null)
            {
                parameterValues[8].Value = user.Creator;
            }
            else
            {
                parameterValues[8].Value = DBNull.Value;
            }

            parameterValues[9].Value = user.CreateTime;
 
            if (user.Modifier != null)
            {
                parameterValues[10].Value = user.Modifier;
            }
            else
            {
                parameterValues[10].Value = DBNull.Value;
            }

            parameterValues[11].Value = user.ModifyTime;
 
            parameterValues[12].Value = user.RoleID;
 

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
            // This is read only after execution completes. If the procedure leaves the output as
            // NULL, the unboxing cast to int throws.
            user.UserID=(int)parameterValues[0].Value;
        }

        public void Update(object obj)
        {
            BusinessEntities.Security.User user=(BusinessEntities.Security.User)obj;
            string spName = "dbo.Pr_Site_User_Update";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                SqlParameter[] parameterArrary = new SqlParameter[13];
                parameterArrary[0] = new SqlParameter("@UserID",System.Data.SqlDbType.Int);
                parameterArrary[1] = new SqlParameter("@LoginName", SqlDbType.VarChar, 50);
			    parameterArrary[2] = new SqlParameter("@RealName", SqlDbType.VarChar, 50);
			    parameterArrary[3] = new SqlParameter("@PassWord", SqlDbType.VarChar, 50);
			    parameterArrary[4] = new SqlParameter("@Email", SqlDbType.VarChar, 50);
			    parameterArrary[5] = new SqlParameter("@Telphone", SqlDbType.VarChar, 50);
			    parameterArrary[6] = new SqlParameter("@Description", SqlDbType.VarChar, 200);
			    parameterArrary[7] = new SqlParameter("@Status", SqlDbType.Int);
			    parameterArrary[8] = new SqlParameter("@Creator", SqlDbType.VarChar, 50);
			    parameterArrary[9] = new SqlParameter("@CreateTime", SqlDbType.DateTime);
			    parameterArrary[10] = new SqlParameter("@Modifier", SqlDbType.VarChar, 50);
			    parameterArrary[11] = new SqlParameter("@ModifyTime", SqlDbType.DateTime);
			    parameterArrary[12] = new SqlParameter("@RoleID", SqlDbType.Int);
 

                parameterValues = parameterArrary;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

                // The row key comes from user.UserID, so an unsaved User still holding its default
                // id would target that id.
                parameterValues[0].Value = user.UserID;
            if (user.LoginName != null)
            {
                parameterValues[1].Value = user.LoginName;
            }
            else
            {
                parameterValues[1].Value = DBNull.Value;
            } 
            if (user.RealName != null)
            {
                parameterValues[2].Value = user.RealName;
            }
            else
            {
                parameterValues[2].Value = DBNull.Value;
            } 
            if (user.PassWord != null)
            {
                parameterValues[3].Value = user.PassWord;
            }
            else
            {
                parameterValues[3].Value = DBNull.Value;
            } 
            if (user.Email != null)
            {
                parameterValues[4].Value = user.Email;
            }
            else
            {
                parameterValues[4].Value = DBNull.Value;
            } 
            if (user.Telphone != null)
            {
                parameterValues[5].Value = user.Telphone;
            }
            else
            {
                parameterValues[5].Value = DBNull.Value;
            } 
            if (user.Description != null)
            {
                parameterValues[6].Value = user.Description;
            }
            else
            {
                parameterValues[6].Value = DBNull.Value;
            }

            parameterValues[7].Value = user.Status; 
            if (user.Creator != null)
            {
                parameterValues[8].Value = user.Creator;
            }
            else
            {
                parameterValues[8].Value = DBNull.Value;
            }

            parameterValues[9].Value = user.CreateTime;
 
            if (user.Modifier != null)
            {
                parameterValues[10].Value = user.Modifier;
            }
            else
            {
                parameterValues[10].Value = DBNull.Value;
            }

            parameterValues[11].Value = user.ModifyTime;
 
            parameterValues[12].Value = user.RoleID;
 

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// Only the UserID of the passed User is used; its other fields are ignored.
        /// </summary>
        public void Delete(object obj)
        {
            BusinessEntities.Security.User user= (BusinessEntities.Security.User)obj;

            string spName = "dbo.Pr_Site_User_Delete";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                SqlParameter[] parameterArrary = new SqlParameter[1];
                 parameterArrary[0] = new SqlParameter("@UserID",System.Data.SqlDbType.Int);
 

                parameterValues = parameterArrary;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

                parameterValues[0].Value = user.UserID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// The id must be a boxed int, or the cast throws. With id 42 the command text ends "WHERE
        /// 1=1  AND UserID=42". Returns the first matching row as a User, or null when none match.
        /// </summary>
        public object Query(object id)
        {
            int ID = (int) id;
            string strSql=SelectSql+" AND UserID={0}";
            DataTable dt=SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.Text,string.Format(strSql,ID)).Tables[0];
            if(dt.Rows.Count>0)
            return BusinessEntities.Security.User.ConvertDataRowToUser(dt.Rows[0]);
            else
            return null;
        }

        /// <summary>
        /// The filter text goes in verbatim after WHERE 1=1, so it must begin with AND or ORDER BY,
        /// or be empty. An empty or null filter formats to nothing and returns every row. Returns
        /// an empty array when nothing matches.
        /// </summary>
        public object[] Query(string filter)
        {
            string strSql= SelectSql+" {0} ";
            List<BusinessEntities.Security.User> list=new List<BusinessEntities.Security.User>();
            foreach(DataRow dr in SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.Text,string.Format(strSql,filter)).Tables[0].Rows)
            {
                 list.Add(BusinessEntities.Security.User.ConvertDataRowToUser(dr));
            }
            return list.ToArray();
        }

        public object[] Query(int pageIndex,int pageSize,string filter,string orderBy,out int recordCount)
        {
            List<BusinessEntities.Security.User> list = new List<BusinessEntities.Security.User>();

            string spName = "dbo.Pr_Site_User_GetPagedList";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (parameterValues == null)
            {
                SqlParameter[] parameterArrary = new SqlParameter[5];
                 parameterArrary[0] = new SqlParameter("@StartRowIndex",System.Data.SqlDbType.Int);
			    parameterArrary[1] = new SqlParameter("@MaximumRows", SqlDbType.Int);
			    parameterArrary[2] = new SqlParameter("@SortExpression", SqlDbType.VarChar);
			    parameterArrary[3] = new SqlParameter("@Criteria", SqlDbType.VarChar);//筛选条件
                // This captures the procedure's RETURN value, which is read below as the total
                // record count rather than the page's row count.
                parameterArrary[4] = new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null);

                parameterValues = parameterArrary;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }
            
            parameterValues[0].Value = pageIndex;
            parameterValues[1].Value = pageSize;
            parameterValues[2].Value = orderBy;
            parameterValues[3].Value = filter;
            // Only the first result table is mapped; each row becomes one User in procedure order.
            foreach(DataRow dr in SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure,spName,parameterValues).Tables[0].Rows)
            {
                 list.Add(BusinessEntities.Security.User.ConvertDataRowToUser(dr));
            }

            // Read after ExecuteDataset returns; the cast throws if the procedure returned no
            // value.
            recordCount = (int)parameterValues[4].Value;

            return list.ToArray();
        }

        #endregion
    }
}
