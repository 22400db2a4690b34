/*
 * Bundles a request value with the check that decides whether it is acceptable, and Verify applies
 * that check. The public constructor takes a rule delegate that handles bad values itself. The
 * static factories build required or optional parameters with an optional range delegate, reading
 * the value from the query string when none is passed. The static verifiers and
 * EnumTypeRangeVerify supply ready-made range delegates.
 */
using System;
using System.Web;

namespace TALRENIX.LMS.WebBase
{
    /// <summary>
    /// 页面请求参数：参数名、参数值及其验证方法（见BasePage.PageRequestArgs）
    /// </summary>
    public class RequestParameter
    {
        private string m_ParameterName;
        private object m_ParameterValue;
        private bool m_IsRequired;
        /// <summary>
        /// When set, the rule delegate takes precedence over m_IsRequired and m_RangeVerify in
        /// Verify; only the public constructor sets it.
        /// </summary>
        private RuleVerifyHandler m_RuleVerify;
        private RangeVerifyHandler m_RangeVerify;

        /// <summary>
        /// 以单依据验证方法创建参数，验证方法自行处理不合格的值（如重定向）
        /// </summary>
        public RequestParameter(string parameterName, object parameterValue, RuleVerifyHandler ruleVerify)
        {
            m_ParameterName = parameterName;
            m_ParameterValue = parameterValue;
            m_RuleVerify = ruleVerify;
        }

        private RequestParameter(string parameterName, object parameterValue, bool isRequired, RangeVerifyHandler rangeVerify)
        {
            m_ParameterName = parameterName;
            m_ParameterValue = parameterValue;
            m_IsRequired = isRequired;
            m_RangeVerify = rangeVerify;
        }

        /// <summary>
        /// 参数名
        /// </summary>
        public string ParameterName
        {
            get { return m_ParameterName; }
        }

        /// <summary>
        /// 参数值
        /// </summary>
        public object ParameterValue
        {
            get { return m_ParameterValue; }
        }

        /// <summary>
        /// 验证参数值：单依据验证交给其方法处理；必需的参数不能为空；值范围验证不通过即为无效
        /// </summary>
        /// <returns>true：有效</returns>
        public bool Verify()
        {
            if (m_RuleVerify != null)
            {
                // The delegate's result is not used and true follows regardless, so the rule
                // delegate itself must act on an unacceptable value.
                m_RuleVerify(m_ParameterValue);
                return true;
            }
            // An empty string counts as missing: a query like ?id= gives "" and fails, as does an
            // absent id, which QueryString returns as null.
            if (m_IsRequired && (m_ParameterValue == null || m_ParameterValue.ToString().Length == 0))
            {
                return false;
            }
            // Non-required parameters still reach the range check when empty, and each verifier in
            // this class returns false for null, so an absent optional value fails with them.
            return m_RangeVerify == null || m_RangeVerify(m_ParameterValue);
        }

        #region 创建参数
        /// <summary>
        /// 创建必需的参数，值取自当前请求的查询字符串
        /// </summary>
        public static RequestParameter CreateDefaultRequestParameter(string parameterName)
        {
            return CreateDefaultRequestParameter(parameterName, HttpContext.Current.Request.QueryString[parameterName]);
        }

        /// <summary>
        /// 创建必需的参数
        /// </summary>
        public static RequestParameter CreateDefaultRequestParameter(string parameterName, object parameterValue)
        {
            return new RequestParameter(parameterName, parameterValue, true, null);
        }

        /// <summary>
        /// 创建必需的参数，值取自当前请求的查询字符串，并验证其范围
        /// </summary>
        public static RequestParameter CreateDefaultRequestParameter(string parameterName, RangeVerifyHandler rangeVerify)
        {
            // Example: with PositiveInt32RangeVerify and ?id=0, the required check passes on "0"
            // but the range check rejects it.
            return new RequestParameter(parameterName, HttpContext.Current.Request.QueryString[parameterName], true, rangeVerify);
        }

        /// <summary>
        /// 创建值范围验证的参数，值取自当前请求的查询字符串
        /// </summary>
        public static RequestParameter CreateRangeRequestParameter(string parameterName, RangeVerifyHandler rangeVerify)
        {
            return CreateRangeRequestParameter(parameterName, HttpContext.Current.Request.QueryString[parameterName], rangeVerify);
        }

        /// <summary>
        /// 创建值范围验证的参数
        /// </summary>
        public static RequestParameter CreateRangeRequestParameter(string parameterName, object parameterValue, RangeVerifyHandler rangeVerify)
        {
            return new RequestParameter(parameterName, parameterValue, false, rangeVerify);
        }
        #endregion

        #region 值范围验证方法
        /// <summary>
        /// 整数
        /// </summary>
        public static bool Int32RangeVerify(object value)
        {
            int result;
            // int.TryParse decides: "12" passes, while "1.5" and "3000000000" fail, the latter
            // being outside Int32.
            return value != null && int.TryParse(value.ToString(), out result);
        }

        /// <summary>
        /// 自然数（大于等于0的整数）
        /// </summary>
        public static bool NaturalInt32RangeVerify(object value)
        {
            int result;
            return value != null && int.TryParse(value.ToString(), out result) && result >= 0;
        }

        /// <summary>
        /// 正整数
        /// </summary>
        public static bool PositiveInt32RangeVerify(object value)
        {
            int result;
            return value != null && int.TryParse(value.ToString(), out result) && result > 0;
        }

        /// <summary>
        /// 枚举值：参数值须为所列值之一
        /// </summary>
        public static RangeVerifyHandler EnumTypeRangeVerify(params object[] values)
        {
            // The returned delegate captures values, and matching compares ToString forms, so
            // EnumTypeRangeVerify(1, 2) accepts the query string "2".
            return delegate(object value)
            {
                return value != null && Array.Exists(values, item => item.ToString() == value.ToString());
            };
        }
        #endregion
    }
}
