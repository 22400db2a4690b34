/*
 * Reads Excel workbooks through OleDb. getSheetName lists sheets from the provider's table schema
 * and strips the trailing $, and GetSelectSql appends it again for ImportDataTable and
 * ReadExcelData, so names from the first method feed straight into the others. Each method opens
 * its own connection built from the file path.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace TALRENIX.LMS.DataAccess.Excel
{
    /// <summary>
    /// Excel 文件数据访问：经 OleDb（ConnectionString.ExcelFile）读取工作簿，工作表名不带结尾的 $
    /// </summary>
    public class ExcelDataAccess
    {
        /// <summary>
        /// 获得工作簿中的工作表名
        /// </summary>
        /// <param name="filePath">工作簿路径</param>
        /// <returns>工作表名列表</returns>
        public List<string> getSheetName(string filePath)
        {
            List<string> sheetNameList = new List<string>();
            using (OleDbConnection conn = new OleDbConnection(string.Format(ConnectionString.ExcelFile, filePath)))
            {
                conn.Open();
                // Entries that do not end in $ after unquoting, such as named ranges, are skipped
                // below.
                DataTable schema = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                foreach (DataRow row in schema.Rows)
                {
                    // 表名形如 Sheet1$ 或 'Sheet 1$'，只取工作表（以 $ 结尾）
                    string tableName = row["TABLE_NAME"].ToString().Trim('\'');
                    if (tableName.EndsWith("$"))
                    {
                        // Example: 'My Sheet$' becomes My Sheet$ after unquoting, then My Sheet.
                        sheetNameList.Add(tableName.Substring(0, tableName.Length - 1));
                    }
                }
            }
            return sheetNameList;
        }

        /// <summary>
        /// 读取工作表的全部数据，首行为列名
        /// </summary>
        /// <param name="filePath">工作簿路径</param>
        /// <param name="sheetName">工作表名</param>
        /// <returns>数据表</returns>
        public DataTable ImportDataTable(string filePath, string sheetName)
        {
            DataTable dataTable = new DataTable(sheetName);
            using (OleDbConnection conn = new OleDbConnection(string.Format(ConnectionString.ExcelFile, filePath)))
            {
                // Fill opens the closed connection itself and closes it again, so no Open call is
                // needed here. The using block then disposes the connection.
                OleDbDataAdapter adapter = new OleDbDataAdapter(GetSelectSql(sheetName), conn);
                adapter.Fill(dataTable);
            }
            return dataTable;
        }

        /// <summary>
        /// 打开工作表的数据读取器，读取器关闭时连接随之关闭
        /// </summary>
        /// <param name="filePath">工作簿路径</param>
        /// <param name="sheetName">工作表名</param>
        /// <returns>数据读取器</returns>
        public OleDbDataReader ReadExcelData(string filePath, string sheetName)
        {
            // The connection is deliberately outside a using block because the reader owns it.
            // CommandBehavior.CloseConnection closes the connection when the reader is closed or
            // disposed, so callers must close the reader.
            OleDbConnection conn = new OleDbConnection(string.Format(ConnectionString.ExcelFile, filePath));
            OleDbCommand command = new OleDbCommand(GetSelectSql(sheetName), conn);
            conn.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        private static string GetSelectSql(string sheetName)
        {
            // 工作表名不能作参数，作为带方括号的标识符给出
            return string.Format("SELECT * FROM [{0}$]", sheetName.Replace("]", "]]"));
        }
    }
}
