/*
 * Online sign-up helpers. They map form codes to stored numbers and build and run a parameterised
 * Oracle UPDATE from a field-value table and a field-type table matched by key. The update reports
 * failure through a return code and error text, not an exception. The file also holds a
 * per-extension lookup of expected leading bytes and a reader for a file's leading bytes.
 */
using System;
using System.Collections;
using System.Data.OracleClient;
using System.IO;
using System.Text;
using TALRENIX.LMS.DataAccess.Oracle.NetSignUp;

namespace TALRENIX.LMS.BusinessLogic.NetSignUp
{
    /// <summary>
    /// 网上报名公共方法：字段代码转换、按字段表更新、文件头校验
    /// </summary>
    public static class NetSignUpCommonLogic
    {
        /// <summary>
        /// 解释性别代码（NetSignUpCommon.ConvertSexCode的反向）："02"为2（女），其它为1（男）
        /// </summary>
        public static int ConvertSex(string sexCode)
        {
            // Only the exact string "02" maps to 2; null, "" and "01" all give 1.
            return sexCode == "02" ? 2 : 1;
        }

        /// <summary>
        /// 是否有学士学位："Y"（不区分大小写）存为1，其它存为0
        /// </summary>
        public static int ConvertIsAdmitDegree(string isAdmitDegree)
        {
            // null and "" give 0; "y" and "Y" both give 1.
            return string.Equals(isAdmitDegree, "Y", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
        }

        /// <summary>
        /// 按主键更新表中字段表给出的字段
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="pkFieldName">主键字段名</param>
        /// <param name="pkFieldValue">主键值</param>
        /// <param name="hashFieldNameFieldValue">字段名-字段值</param>
        /// <param name="hashFieldNameFieldType">字段名-字段类型（string、int、datetime）</param>
        /// <param name="errorMsg">错误输出</param>
        /// <returns>成功：1 失败：0</returns>
        public static int ExecuteUpdateSQL(string tableName, string pkFieldName, string pkFieldValue, Hashtable hashFieldNameFieldValue, Hashtable hashFieldNameFieldType, out string errorMsg)
        {
            errorMsg = "";
            // Table and field names go into the SQL text as given; only the values are bound as
            // parameters.
            StringBuilder sql = new StringBuilder("update " + tableName + " set ");
            OracleParameterCollection parms = new OracleParameterCollection();
            foreach (string fieldName in hashFieldNameFieldValue.Keys)
            {
                // The parameter count works as a first-field flag, so commas appear only between
                // assignments.
                if (parms.Count > 0) sql.Append(",");
                sql.Append(fieldName).Append("=:").Append(fieldName);
                // The type comes from the second table under the same key. A missing type looks up
                // as null and falls back to VarChar, and a null value is sent as DBNull. For
                // example, fields {NAME:"A", AGE:20} with AGE typed "int" give "update T set
                // NAME=:NAME,AGE=:AGE where ID=:pk_ID", in whatever order the Hashtable yields its
                // keys.
                parms.Add(fieldName, GetOracleType((string)hashFieldNameFieldType[fieldName])).Value = hashFieldNameFieldValue[fieldName] ?? DBNull.Value;
            }
            sql.Append(" where ").Append(pkFieldName).Append("=:pk_").Append(pkFieldName);
            // The "pk_" prefix keeps the key's parameter apart from a field of the same name; the
            // key is always bound as VarChar.
            parms.Add("pk_" + pkFieldName, OracleType.VarChar).Value = pkFieldValue;
            try
            {
                return NetSignUpCommonDataAccess.ExecuteSQL(sql.ToString(), parms) ? 1 : 0;
            }
            catch (Exception ex)
            {
                // Any exception becomes return code 0, with its message in errorMsg.
                errorMsg = ex.Message;
                return 0;
            }
        }

        private static OracleType GetOracleType(string fieldType)
        {
            switch (fieldType)
            {
                case "int":
                    return OracleType.Number;
                case "datetime":
                    return OracleType.DateTime;
                default:
                    return OracleType.VarChar;
            }
        }

        /// <summary>
        /// 扩展名对应的文件头（大写十六进制，每字节两个字符），未知扩展名为""
        /// </summary>
        public static string getFileFirstContentFromExtName(string extName)
        {
            switch ((extName ?? "").ToLower())
            {
                case ".jpg":
                case ".jpeg":
                    return "FFD8FF";
                case ".gif":
                    return "474946";
                case ".png":
                    return "89504E47";
                case ".bmp":
                    return "424D";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 读出本地文件开头至多length个字节，读取失败时为null
        /// </summary>
        public static byte[] readBytesFromLocalFile(string path, int length)
        {
            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // Math.Min keeps the buffer no larger than the file: asking for 8 bytes of a
                    // 3-byte file allocates 3.
                    byte[] buffer = new byte[Math.Min(length, stream.Length)];
                    int read = stream.Read(buffer, 0, buffer.Length);
                    // Read may return fewer bytes than asked for, so the array is cut to the count
                    // actually read.
                    Array.Resize(ref buffer, read);
                    return buffer;
                }
            }
            catch (IOException)
            {
                return null;
            }
        }
    }
}
