/*
 * Turns a comma-separated keyword string into a SQL condition fragment over [title], or over both
 * [title] and [message], and passes it to one shared CourseBBSDataAccess instance to list or
 * delete forum topics and posts. Each keyword becomes one bracketed LIKE test, and the tests are
 * joined with AND, so a row must match every keyword. The delete-by-keyword methods drop empty
 * keywords and skip the data call when none remain. The methods that take OptionString pass it
 * through unchanged.
 */
using System;
using TALRENIX.LMS.DataAccess.SQLServer.CourseBBS;
using System.Data;

namespace TALRENIX.LMS.BusinessLogic.CourseBBS
{
    /// <summary>
    /// 课程论坛逻辑处理
    /// </summary>
    public class CourseBBSLogic
    {
        /// <summary>
        /// 针对数据访问层类的私有化实例
        /// </summary>
        private static readonly CourseBBSDataAccess d_CourseBBS = new CourseBBSDataAccess();

        /// <summary>
        /// 通过传递的条件获得将删除的主题及帖子的列表
        /// </summary>
        /// <param name="key">查询条件</param>
        /// <returns>主题及帖子列表</returns>
        public DataTable GetDeleteBatchCourseBBSList(string key)
        {
            string condition = string.Empty;
            // Trim on a null key throws NullReferenceException. Full-width commas are turned into
            // ASCII commas so that either separator splits the keywords.
            key = key.Trim().Replace("，", ",");
            string[] key_array = key.Split(new char[]{','});
            if (key_array.Length > 0)
            {
                for (int i = 0; i < key_array.Length; i++)
                {
                    // Example: key "exam，notice" gives " ([title] like '%exam%' or [message] like
                    // '%exam%') and ([title] like '%notice%' or [message] like '%notice%')". Each
                    // single quote in a keyword is doubled so that it stays inside the SQL string
                    // literal.
                    if (i == 0)
                        condition += string.Format(" ([title] like '%{0}%' or [message] like '%{0}%')", key_array[i].ToString().Replace("'", "''"));
                    else
                        condition += string.Format(" and ([title] like '%{0}%' or [message] like '%{0}%')", key_array[i].ToString().Replace("'", "''"));
                }
            }
            // The condition keeps its leading space and contains no WHERE keyword; it is handed to
            // the data layer as built.
            return d_CourseBBS.GetDeleteBatchCourseBBSList(condition);
        }

        /// <summary>
        /// 通过传递的条件获得将删除的主题列表
        /// </summary>
        /// <param name="key">查询条件</param>
        /// <returns>主题列表</returns>
        public DataTable GetDeleteBatchTopicsList(string key)
        {
            // Uses the same keyword handling as GetDeleteBatchCourseBBSList, but each test checks
            // only [title], so "a,b" gives " ([title] like '%a%') and ([title] like '%b%')".
            string condition = string.Empty;
            key = key.Trim().Replace("，", ",");

            string[] key_array = key.Split(new char[]{','});

            if (key_array.Length > 0) // 只有有查询关键词的时候才进行条件的链接
            {
                for (int i = 0; i < key_array.Length; i++)
                {
                    if (i == 0) // 第一个条件无需加“与”的连接符
                        condition += string.Format(" ([title] like '%{0}%')", key_array[i].ToString().Replace("'", "''"));
                    else
                        condition += string.Format(" and ([title] like '%{0}%')", key_array[i].ToString().Replace("'", "''"));
                }
            }

            return d_CourseBBS.GetDeleteBatchTopicsList(condition);
        }

        /// <summary>
        /// 按照指定的条件删除多个主题以及其帖子
        /// </summary>
        /// <param name="OptionString">删除条件集合</param>
        public void DeleteBatchCourseBBS(string OptionString)
        {
            // OptionString is passed on unchanged; no keyword parsing or quote doubling is applied
            // here.
            d_CourseBBS.DeleteBatchCourseBBS(OptionString);
        }

        /// <summary>
        /// 按照指定的查询条件删除多个主题以及其帖子
        /// </summary>
        /// <param name="key">删除条件关键词</param>
        public void DeleteBatchCourseBBSAll(string key)
        {
            string condition = string.Empty;
            key = key.Trim().Replace("，", ",");
            // RemoveEmptyEntries drops blanks, so "a,,b" yields two keywords and "," yields none.
            // Keywords are not trimmed one by one, so "a, b" searches for " b" with its leading
            // space.
            string[] key_array = key.Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries);

            if (key_array.Length > 0) // 只有有查询关键词的时候才进行条件的链接
            {
                for (int i = 0; i < key_array.Length; i++)
                {
                    if (i == 0) // 第一个条件无需加“与”的连接符
                        condition += string.Format(" ([title] like '%{0}%' or [message] like '%{0}%')", key_array[i].ToString().Replace("'", "''"));
                    else
                        condition += string.Format(" and ([title] like '%{0}%' or [message] like '%{0}%')", key_array[i].ToString().Replace("'", "''"));
                }
            }
            // With no keywords the condition stays empty and the delete is not called at all.
            if (condition.Length > 0)
                d_CourseBBS.DeleteBatchCourseBBSAll(condition);
        }

        /// <summary>
        /// 按照指定的条件删除多个主题
        /// </summary>
        /// <param name="OptionString">删除条件集合</param>
        public void DeleteBatchTopics(string OptionString)
        {
            // OptionString is passed on unchanged, with no parsing here.
            d_CourseBBS.DeleteBatchTopics(OptionString);
        }

        /// <summary>
        /// 按照指定的查询条件删除多个主题
        /// </summary>
        /// <param name="key">删除条件关键词</param>
        public void DeleteBatchTopicsAll(string key)
        {
            // Works like DeleteBatchCourseBBSAll, but only [title] is matched.
            string condition = string.Empty;
            key = key.Trim().Replace("，", ",");
            string[] key_array = key.Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries);

            if (key_array.Length > 0) // 只有有查询关键词的时候才进行条件的链接
            {
                for (int i = 0; i < key_array.Length; i++)
                {
                    if (i == 0) // 第一个条件无需加“与”的连接符
                        condition += string.Format(" ([title] like '%{0}%')", key_array[i].ToString().Replace("'", "''"));
                    else
                        condition += string.Format(" and ([title] like '%{0}%')", key_array[i].ToString().Replace("'", "''"));
                }
            }
            // An empty or all-comma key leaves the condition empty, so nothing is deleted.
            if (condition.Length > 0)
                d_CourseBBS.DeleteBatchTopicsAll(condition);
        }

    }
}
