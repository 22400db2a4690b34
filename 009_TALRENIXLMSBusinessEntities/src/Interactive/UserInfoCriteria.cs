/*
 * Collects optional search filters for users and turns the ones that are set into a SQL condition
 * fragment through ToCriteria. The properties only store values, and ToCriteria reads the backing
 * fields directly, so it reflects whatever was last assigned.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    /// <summary>
    ///  提供查询用户信息的标准条件
    /// </summary>
    [Serializable()]
    public class UserInfoCriteria
    {
        private string loginNameField;

        private string nickNameField;

        private string emailField;

        /// <summary>
        /// Nullable, so null means "no filter"; ToCriteria also treats -1 as no filter, both for
        /// this field and for the two age bounds.
        /// </summary>
        private Nullable<int> sexField;

        private Nullable<int> minAgeField;

        private Nullable<int> maxAgeField ;

        /// <summary>
        /// 获取或设置登录用户名
        /// </summary>
        public string LoginName
        {
            get
            {
                return this.loginNameField;
            }
            set
            {
                this.loginNameField = value;
            }
        }

        /// <summary>
        /// 获取或设置昵称
        /// </summary>
        public string NickName
        {
            get
            {
                return this.nickNameField;
            }
            set
            {
                this.nickNameField = value;
            }
        }

        /// <summary>
        /// 获取或设置邮箱
        /// </summary>
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }

        /// <summary>
        /// 获取或设置性别
        /// </summary>
        public Nullable<int> Sex
        {
            get
            {
                return this.sexField;
            }
            set
            {
                this.sexField = value;
            }
        }

        /// <summary>
        /// 获取或设置起始年龄
        /// </summary>
        public Nullable<int> MinAge
        {
            get
            {
                return this.minAgeField;
            }
            set
            {
                this.minAgeField = value;
            }
        }

        /// <summary>
        /// 获取或设置最大年龄
        /// </summary>
        public Nullable<int> MaxAge
        {
            get
            {
                return this.maxAgeField;
            }
            set
            {
                this.maxAgeField = value;
            }
        }

        /// <summary>
        /// 根据为指定条件生成 查询页面信息的sql语句
        /// </summary>
        /// <returns></returns>
        public string ToCriteria()
        {
            // Each set filter appends a fragment that starts with " AND ", so the result joins
            // onto a condition the caller already has; with no filters set the method returns an
            // empty string.
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrEmpty(loginNameField))
            {
                // Single quotes are doubled so the value stays inside the SQL string literal, and
                // the % on both sides makes this a substring match; for example, "li" matches any
                // login name containing "li".
                sb.Append(" AND LoginName LIKE '%" + loginNameField.ToString().Replace("'", "''") + "%'");
            }

            if (!string.IsNullOrEmpty(nickNameField))
            {
                sb.Append(" AND NickName LIKE '%" + nickNameField.ToString().Replace("'", "''") + "%'");
            }

            if (!string.IsNullOrEmpty(emailField))
            {
                // Email is qualified with [FI_UserInfo], so the query this fragment joins must
                // expose that table; LoginName and NickName are left unqualified.
                sb.Append(" AND [FI_UserInfo].Email LIKE '%" + emailField.ToString().Replace("'", "''") + "%'");
            }
            if (sexField != null && sexField != -1)
            {
                // Compared as a number with no quotes; the nullable's ToString gives the plain
                // digits, so 1 yields "[FI_UserInfo].Sex=1".
                sb.Append(" AND [FI_UserInfo].Sex=" + sexField.ToString());
            }
            if (minAgeField != null && minAgeField != -1)
            {
                // In SQL Server, subtracting BirthDate from GETDATE() gives a datetime counted
                // from the engine's base date in year 1900, so its year minus 1900 is the whole
                // years elapsed. For example, someone 23 years and 11 months old lands in year
                // 1900 + 23 and counts as 23, which passes MinAge 23 but not MinAge 24.
                sb.Append(" AND (YEAR(GETDATE() - [BirthDate]) - 1900) >= " + minAgeField.ToString());
            }
            if (maxAgeField != null && maxAgeField != -1)
            {
                // Uses the same whole-year age as above, as an inclusive upper bound; with MinAge
                // 20 and MaxAge 20, only users whose computed age is exactly 20 match.
                sb.Append(" AND (YEAR(GETDATE() - [BirthDate]) - 1900) <= " + maxAgeField.ToString());
            }
            return sb.ToString();
        }
    }
}
