/*
 * Writes one payment-transaction log entry by passing the order id, transaction id, message text
 * and log type to a stored procedure, returning the helper's success flag.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Web;
using TALRENIX.Oracle.Data;
using TALRENIX.LMS.BusinessEntities.ElectronicCommerce;


namespace TALRENIX.LMS.DataAccess.Oracle.Log
{
    /// <summary>
    /// 财付通日志数据库交互类，提供对日志信息的存储功能
    /// </summary>
    public class TenpayLogDataAccess
    {
        /// <summary>
        /// 保存财付通交易处理日志信息
        /// </summary>
        /// <param name="tp">Tenpay对象实体</param>
        /// <param name="Exception">Tenpay交易处理日志描述信息</param>
        /// <param name="type">Tenpay交易处理日志类型</param>
        /// <returns>false-FAIL true-success</returns>
        public bool AddTenpaylog(Tenpay tp,string Exception,string type)
        {
            // This is a stored procedure name rather than SQL text, matching the StoredProcedure
            // command type used below.
            string strSQL = "fy_Tenpay_Log_I";
            OracleParameterCollection arPara = new OracleParameterCollection();
            // The parameter names must match the procedure's argument names, and tp must not be
            // null because its properties are read directly.
            arPara.Add("v_OrderID", OracleType.VarChar).Value = tp.OrderID;            
            arPara.Add("v_TransactionID", OracleType.VarChar).Value = tp.TransactionID;
            arPara.Add("v_Exception", OracleType.VarChar).Value = Exception;                    
            arPara.Add("v_Type", OracleType.VarChar).Value = type;
 
            // The using block disposes the helper even when the procedure throws.
            using (OracleHelper dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                return dbHelper.ExecuteNonQuery(CommandType.StoredProcedure, strSQL, arPara);
            }
        }
    }
}
