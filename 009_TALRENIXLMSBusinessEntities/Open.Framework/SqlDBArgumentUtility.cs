/*
 * Prepares a caller's string for embedding between single quotes in SQL Server text, rejecting
 * null and rewriting the value in place through ref.
 */
namespace Open.Framework
{
    using System;

    /// <summary>
    /// 拼接到SQL Server查询条件中的字符串参数的检查与转义
    /// </summary>
    public static class SqlDBArgumentUtility
    {
        /// <summary>
        /// 检查字符串参数，并转义为可直接放入单引号之间的SQL文本
        /// </summary>
        /// <param name="argument">参数值，转义后写回</param>
        /// <param name="argumentName">参数名称，用于异常信息</param>
        /// <param name="isLikePattern">是否用于LIKE '%...%'：是则同时转义通配符 [ % _</param>
        public static void CheckStringArgument(ref string argument, string argumentName, bool isLikePattern)
        {
            if (argument == null)
            {
                throw new ArgumentNullException(argumentName);
            }
            // Quotes are doubled before the wildcard step, e.g. it's becomes it''s.
            argument = argument.Replace("'", "''");
            if (isLikePattern)
            {
                // Bracket replacement runs first, so the [ added for % and _ is not escaped again:
                // "5%_a" becomes "5[%][_]a".
                argument = argument.Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
            }
        }
    }
}
