/*
 * Serves learning-centre queries through one static Oracle Jc_lcenterDataAccess shared by all
 * instances. Most methods pass their arguments straight through and return the data access's
 * DataTable unchanged. SearchCenter is the exception: it builds a SQL filter fragment from the
 * optional province and centre-name inputs. It passes that fragment with the university code to
 * the data access, whose query must alias its tables as a and b for the fragment to apply.
 */
using System;
using System.Data;
using System.Web;
using System.Text;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.DataAccess.Oracle.TrainingProgram;

namespace TALRENIX.LMS.BusinessLogic.TrainingProgram
{
    /// <summary>
    /// 学习中心业务类
    /// </summary>
    public class Jc_lcenterBusinessLogic
    {
        /// <summary>
        /// Static and readonly, so every instance of this class uses the same data-access object.
        /// </summary>
        private static readonly Jc_lcenterDataAccess jclcenterdal = new Jc_lcenterDataAccess();

        /// <summary>
        /// 获取最近隶属学习中心
        /// </summary>
        /// <param name="counts">获取条数</param>
        /// <param name="univercitycode">高校编号</param>
        /// <returns></returns>
        public DataTable GetRecentAffiliates(int counts, string univercitycode)
        {
            // The row count is passed unchanged, and any limit is applied in the data access.
            return jclcenterdal.GetRecentAffiliates(counts, univercitycode);
        }

        
        /// <summary>
        /// 获取优秀学习中心
        /// </summary>
        /// <param name="counts">获取条数</param>
        /// <param name="univercitycode">高校编号</param>
        /// <returns></returns>
        public DataTable GetExcellentTrainingCenters(int counts, string univercitycode)
        {
            // Same pass-through as above, with the same count and university-code arguments.
            return jclcenterdal.GetExcellentTrainingCenters(counts, univercitycode);
        }
        
        /// <summary>
        /// 获取直属学习中心
        /// </summary>
        /// <returns></returns>
        public DataTable GetDcenter()
        {
            return jclcenterdal.GetDcenter();
        }


        /// <summary>
        /// 根据直属学习中心编码查找所属的学习中心
        /// </summary>
        /// <returns></returns>
        public DataTable GetCenterByDcenterCode(string DcenterCode)
        {
            // The direct-centre code is passed without trimming or case change.
            return jclcenterdal.GetCenterByDcenterCode(DcenterCode);
        }

        /// <summary>
        /// 获取全部学习中心
        /// </summary>
        /// <returns></returns>
        public DataTable GetCenters()
        {
            return jclcenterdal.GetCenters();
        }

        /// <summary>
        /// 根据中心代码获取一个学习中心的详细信息
        /// </summary>
        /// <param name="centercode">中心代码</param>
        /// <returns></returns>
        public DataTable GetCenterDetail(string centercode)
        {
            return jclcenterdal.GetCenterDetail(centercode);
        }

        /// <summary>
        /// 搜索学习中心
        /// </summary>
        /// <param name="province">省份</param>
        /// <param name="centername">中心名称</param>
        /// <param name="universitycode">高校编号</param>
        /// <returns></returns>
        public DataTable SearchCenter(string province, string centername, string universitycode)
        {
            StringBuilder filter = new StringBuilder();
            //搜索省份
            if (!string.IsNullOrEmpty(province))
            {
                // The column is lowered but the input is not, so callers must pass the code in
                // lower case to match. Single quotes are doubled to keep the value inside the
                // literal, so O'Neil becomes 'O''Neil'.
                filter.Append(" and lower(b.DCENTERCODE)='").Append(province.Replace("'", "''")).Append("' ");
            }
            //搜索学习中心名称
            if (!string.IsNullOrEmpty(centername))
            {
                // The percent signs match the name anywhere: "Beijing" yields " and a.name like
                // '%Beijing%' ". Any % or _ typed by the user is left as is and also acts as a
                // wildcard.
                filter.Append(" and a.name like '%").Append(centername.Replace("'", "''")).Append("%' ");
            }

            // With both inputs empty the filter is an empty string, so only the university code
            // constrains the search.
            return jclcenterdal.SearchCenter(filter.ToString(), universitycode);
        }

        /// <summary>
        /// 根据学习中心代码获取（直属）学习中心名称
        /// </summary>
        /// <param name="univercitycode">高校代码</param>
        /// <param name="centercode">学习中心代码</param>
        /// <returns></returns>
        public DataTable GetCenterInfo(string univercitycode, string centercode)
        {
            // Both codes pass through unchanged, and the result table comes straight from the data
            // access.
            return jclcenterdal.GetCenterInfo(univercitycode, centercode);
        }
    }
}
