/*
 * Serves product main types, sub types and product search results for the e-commerce catalogue,
 * reading through EC_ProductMainTypeDataAccess. Type lists and type names are cached in the shared
 * business cache under keys built from the arguments: they are filled on the first miss and reused
 * after that. When a terminal type is given, the course codes for that terminal are fetched from
 * LmsUserRequestLogLogic and passed down to narrow the query. Keyword searches expand the keyword
 * with its synonyms into an OR-ed SQL fragment before handing it to the data layer.
 */
using System;
using System.Text;
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce;
using TALRENIX.LMS.BusinessLogic.Caching;
using System.Configuration;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.ElectronicCommerce
{
    public class EC_ProductMainTypeLogic
    {
        static readonly EC_ProductMainTypeDataAccess dal = new EC_ProductMainTypeDataAccess();
        static readonly KeyWordSynonymsLogic KeyWordSynonymsLogic = new KeyWordSynonymsLogic();
        /// <summary>
        /// Static cache shared by all instances. Entries are addressed by a BizCacheItemEnum group
        /// plus a string key.
        /// </summary>
        static ICache cacheHelper = BizCacheManager.GetInstance();
        /// <summary>
        /// Read once from app settings when the type initializes. It is used by the lookups that
        /// take no university argument: GetSubTypeList, GetProductListByTypeID and
        /// GetAllProductTypeList.
        /// </summary>
        static string UniversityCode = ConfigurationManager.AppSettings["JALLANOR.UniversityCode"];
        /// <summary>
        /// One clause per term, matching the term as a substring of product name, teacher name or
        /// source. {0} must already have its single quotes doubled. The trailing OR of the last
        /// clause is closed by the " 1=0 )" appended after it.
        /// </summary>
        static readonly string KeyWordItemFormat = " (PRODUCTNAME like '%{0}%' or a.TEACHERNAME like  '%{0}%' or a.SOURCE like  '%{0}%') OR";

        /// <summary>
        /// Constructor
        /// </summary>
        public EC_ProductMainTypeLogic()
        {

        }

        /// <summary>
        /// 获取产品大类
        /// </summary>
        /// <returns></returns>
        public DataTable GetMainTypeList(string universityCode)
        {
            return GetMainTypeList(universityCode, "1", "1");
        }

        public DataTable GetMainTypeList(string universityCode, string TerminalTypeCode)
        {
            return GetMainTypeList(universityCode, TerminalTypeCode, "1");
        }

        public DataTable GetMainTypeList(string universityCode, string TerminalTypeCode, string type)
        {
            // The key joins the lower-cased university code, the terminal type and the type. For
            // example, "ABC", "1", "1" gives "abc_1_1", so codes that differ only in case share
            // one entry. universityCode must be non-null.
            DataTable dtResult = cacheHelper.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_MainType, universityCode.ToLower() + "_" + TerminalTypeCode + "_" + type);
            // A null from the cache counts as a miss: the data layer is queried and its result is
            // stored under the same key.
            if (dtResult == null)
            {
                dtResult = dal.GetMainTypeList(universityCode, TerminalTypeCode, type);
                cacheHelper.AddCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_MainType, universityCode.ToLower() + "_" + TerminalTypeCode + "_" + type, dtResult);
            }
            return dtResult;
        }

        /// <summary>
        /// 根据商品选项PriceId获取商品详情
        /// </summary>
        /// <param name="priceId">选项Id</param>
        /// <returns>商品详情</returns>
        public DataTable GetProductDetailByPriceId(int priceId)
        {
            return dal.GetProductDetailByPriceId(priceId);
        }

        /// <summary>
        /// 根据ID获取产品大类
        /// </summary>
        /// <param name="mainTypeID"></param>
        /// <returns></returns>
        public DataRow GetMainTypeByID(string universityCode, int mainTypeID)
        {
            return GetMainTypeByID(universityCode, mainTypeID, "1", "1");
        }

        public DataRow GetMainTypeByID(string universityCode, int mainTypeID, string type)
        {
            // Terminal type is fixed to "1" here; only the type is passed through.
            return GetMainTypeByID(universityCode, mainTypeID, "1", type);
        }

        public DataRow GetMainTypeByID(string universityCode, int mainTypeID, string TerminalTypeCode, string type)
        {
            // Reuses the cached main type list and filters it in memory with DataTable expression
            // syntax instead of querying by ID.
            DataTable dtMainTypeList = this.GetMainTypeList(universityCode, TerminalTypeCode, type);
            DataRow[] drResult = dtMainTypeList.Select(" PRODUCTMAINTYPEID=" + mainTypeID.ToString());
            // Returns null when no row matches; when several rows match, the first one wins.
            if (drResult.Length == 0)
                return null;
            else
                return drResult[0];
        }

        public DataTable GetSubMainTypeByID(int subMainTypeID)
        {
            // For example, ID 7 gives "SubMainID_7". It shares the ELN_Product_MainType group with
            // the main type lists, whose keys have the university_terminal_type form.
            string key = string.Format("SubMainID_{0}", subMainTypeID);
            DataTable dtResult = cacheHelper.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_MainType, key);
            if (dtResult == null)
            {
                dtResult = dal.GetSubMainTypeById(subMainTypeID);
                cacheHelper.AddCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_MainType, key, dtResult);
            }
            return dtResult;
        }

        /// <summary>
        /// 根据大类ID取二级分类类别
        /// </summary>
        /// <param name="parentTypeID"></param>
        /// <returns></returns>
        public DataTable GetSubTypeList(int parentTypeID)
        {
            // The shorter overloads pass "1" as the terminal type, so they take the
            // course-filtered branch below.
            return GetSubTypeList(parentTypeID, "1", "1");
        }

        public DataTable GetSubTypeList(int parentTypeID, string type)
        {
            return GetSubTypeList(parentTypeID, "1", type);
        }

        public DataTable GetSubTypeList(int parentTypeID, string TerminalType, string type)
        {
            // The key is the parent ID and the type, with "|terminal" appended only when a
            // terminal type is given. For example, 5, "1", "2" gives "5_2|1", and a null terminal
            // gives "5_2".
            string key = parentTypeID.ToString() + "_" + type + (TerminalType == null ? "" : "|" + TerminalType);
            DataTable dtResult = cacheHelper.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_SecondType, key);
            if (dtResult == null)
            {
                // Only null skips course filtering; an empty string is not null and takes the
                // terminal branch.
                if (TerminalType == null)
                {
                    dtResult = dal.GetSubTypeList(parentTypeID, "", TerminalType, type);
                }
                else
                {
                    LmsUserRequestLogLogic lmsUserRequestLogLogic = new LmsUserRequestLogLogic();
                    // Course codes come from the configured UniversityCode, because this method
                    // has no university parameter.
                    String CourseCodes = lmsUserRequestLogLogic.GetCourseListbyTerminal(UniversityCode, TerminalType);
                    dtResult = dal.GetSubTypeList(parentTypeID, CourseCodes, TerminalType, type);
                }

                cacheHelper.AddCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_SecondType, key, dtResult);
            }
            return dtResult;
        }

        public DataSet GetAllProductTypeList(string TerminalType)
        {
            // Not cached; uses the configured university and type "1".
            return dal.GetAllProductTypeList(UniversityCode, TerminalType, "1");
        }

        public DataTable GetProductListByTypeID(int typeID, string order)
        {
            return GetProductListByTypeID(typeID, order, "");
        }

        public DataTable GetProductListByTypeID(int typeID, string order, string TerminalType)
        {

            if (string.IsNullOrEmpty(TerminalType))
            {
                // The unfiltered query gets empty course codes and "0" as the terminal type.
                return dal.GetProductListByTypeID(typeID, order, "", "0");
            }
            else
            {
                LmsUserRequestLogLogic lmsUserRequestLogLogic = new LmsUserRequestLogLogic();
                String CourseCodes = lmsUserRequestLogLogic.GetCourseListbyTerminal(UniversityCode, TerminalType);
                // An empty course list is replaced by "0", so the filtered query always receives a
                // value.
                return dal.GetProductListByTypeID(typeID, order, (string.IsNullOrEmpty(CourseCodes) ? "0" : CourseCodes), TerminalType);
            }
        }

        public DataTable SearchProductList(string universityCode, string productName, string order)
        {
            return dal.SearchProductList(universityCode, productName, order);
        }

        public DataTable SearchProductList(string universityCode, string productName, int typeID, string order)
        {
            // A null terminal type takes the unfiltered path below.
            return SearchProductList(universityCode, productName, typeID, order, null);
        }

        public DataTable SearchProductList(string universityCode, string productName, int typeID, string order, string TerminalType)
        {

            if (string.IsNullOrEmpty(TerminalType))
            {
                return dal.SearchProductList(universityCode, productName, typeID, order, "");
            }
            else
            {
                LmsUserRequestLogLogic lmsUserRequestLogLogic = new LmsUserRequestLogLogic();
                // Unlike GetSubTypeList, this uses the universityCode argument to fetch the
                // terminal's course codes.
                String CourseCodes = lmsUserRequestLogLogic.GetCourseListbyTerminal(universityCode, TerminalType);
                return dal.SearchProductList(universityCode, productName, typeID, order, (string.IsNullOrEmpty(CourseCodes) ? "0" : CourseCodes), TerminalType);
            }
        }
        public DataTable SearchProductList(string universityCode, string keyWord, int priceBegin, int priceEnd, bool isFree, int firstMainTypeID,
            int secondMainTypeID, string order)
        {
            // Defaults the terminal type to "1", so the shorter keyword search is
            // terminal-filtered.
            return SearchProductList(universityCode, keyWord, priceBegin, priceEnd, isFree, firstMainTypeID,
            secondMainTypeID, order, "1");
        }
        public DataTable SearchProductList(string universityCode, string keyWord, int priceBegin, int priceEnd, bool isFree, int firstMainTypeID,
            int secondMainTypeID, string order, string TerminalType)
        {

            StringBuilder sbKeyWord = new StringBuilder();
            // Builds " AND ( clause OR clause OR ... 1=0 )": one clause per synonym row, taken
            // from the first column, then one for the keyword itself. For example, keyword "java"
            // with synonym row "jdk" yields clauses for jdk and then java. With no keyword, the
            // fragment stays empty and no keyword filter is added.
            if (!string.IsNullOrEmpty(keyWord))
            {
                sbKeyWord.Append(" AND ( ");
                DataTable dtSynonyms = KeyWordSynonymsLogic.GetAllUnionKeyWordAndSynonyms(universityCode, keyWord);
                if (dtSynonyms != null)
                {
                    foreach (DataRow drSynonyms in dtSynonyms.Rows)
                    {
                        // Single quotes are doubled, so a term like O'Neil stays inside its SQL
                        // string literal.
                        sbKeyWord.AppendFormat(KeyWordItemFormat, Convert.ToString(drSynonyms[0]).Replace("'", "''"));
                    }
                }
                sbKeyWord.AppendFormat(KeyWordItemFormat, keyWord.Replace("'", "''"));
                sbKeyWord.Append(" 1=0 )");
            }

            // Unlike the type-ID searches, course codes are passed through as returned, without
            // the "0" substitution.
            if (string.IsNullOrEmpty(TerminalType))
            {
                return dal.SearchProductList(universityCode, sbKeyWord.ToString(), priceBegin, priceEnd, isFree, firstMainTypeID,
                                             secondMainTypeID, order, TerminalType);
            }
            else
            {
                LmsUserRequestLogLogic lmsUserRequestLogLogic = new LmsUserRequestLogLogic();
                String CourseCodes = lmsUserRequestLogLogic.GetCourseListbyTerminal(universityCode, TerminalType);
                return dal.SearchProductList(universityCode, sbKeyWord.ToString(), priceBegin, priceEnd, isFree, firstMainTypeID,
                                             secondMainTypeID, order, CourseCodes, TerminalType);
            }
        }

        /// <summary>
        /// 从订购表获取商品名称
        /// </summary>
        /// <param name="typecode"></param>
        /// <returns></returns>
        public DataTable GetProductTypeName(string typecode)
        {
            // The key is the lower-cased type code, so lookups ignore case. typecode must be
            // non-null.
            DataTable dtResult = cacheHelper.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_TypeName, typecode.ToLower());
            if (dtResult == null)
            {
                dtResult = dal.GetProductTypeName(typecode);
                cacheHelper.AddCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_TypeName, typecode.ToLower(), dtResult);
            }
            return dtResult;
        }

        public DataTable ECSearchProductList(string universityCode, string keyWord, int priceBegin, int priceEnd, bool isFree, int firstMainTypeID,
           int secondMainTypeID, string order)
        {
            // Defaults the terminal type to "1".
            return ECSearchProductList(universityCode, keyWord, priceBegin, priceEnd, isFree, firstMainTypeID, secondMainTypeID, order, "1");
        }

        public DataTable ECSearchProductList(string universityCode, string keyWord, int priceBegin, int priceEnd, bool isFree, int firstMainTypeID,
            int secondMainTypeID, string order, String TerminalType)
        {
            // Builds the same keyword fragment as SearchProductList, but the synonyms come from
            // ECGetAllUnionKeyWordAndSynonyms and the query goes to ECSearchProductList.
            StringBuilder sbKeyWord = new StringBuilder();
            if (!string.IsNullOrEmpty(keyWord))
            {
                sbKeyWord.Append(" AND ( ");
                DataTable dtSynonyms = KeyWordSynonymsLogic.ECGetAllUnionKeyWordAndSynonyms(universityCode, keyWord);
                if (dtSynonyms != null)
                {
                    foreach (DataRow drSynonyms in dtSynonyms.Rows)
                    {
                        sbKeyWord.AppendFormat(KeyWordItemFormat, Convert.ToString(drSynonyms[0]).Replace("'", "''"));
                    }
                }
                sbKeyWord.AppendFormat(KeyWordItemFormat, keyWord.Replace("'", "''"));
                sbKeyWord.Append(" 1=0 )");
            }

            if (string.IsNullOrEmpty(TerminalType))
            {
                return dal.ECSearchProductList(universityCode, sbKeyWord.ToString(), priceBegin, priceEnd, isFree, firstMainTypeID,
                                             secondMainTypeID, order, TerminalType);
            }
            else
            {
                LmsUserRequestLogLogic lmsUserRequestLogLogic = new LmsUserRequestLogLogic();
                String CourseCodes = lmsUserRequestLogLogic.GetCourseListbyTerminal(universityCode, TerminalType);
                return dal.ECSearchProductList(universityCode, sbKeyWord.ToString(), priceBegin, priceEnd, isFree, firstMainTypeID,
                                             secondMainTypeID, order, CourseCodes, TerminalType);
            }
        }
    }
}
