namespace Open.Foundation.Utils
{
    /// <summary>
    /// 检查传给数据库的参数
    /// </summary>
    public static class DbArgumentUtil
    {
        /// <summary>
        /// 查询串中的单引号双写，使它在拼入 SQL 的字符串常量时仍是文本
        /// </summary>
        public static void CheckSqlQueryString(ref string value)
        {
            if (value != null)
                value = value.Replace("'", "''");
        }
    }
}
