/*
 * Reads the product catalogue from Oracle: a tree of product types, where top-level rows have
 * PARENTPRODUCTMAINTYPEID 0, and the priced products filed under those types, filtered by
 * university, terminal type and the Way column. Each query method builds an
 * OracleParameterCollection, picks or assembles SQL text from the static templates, runs it
 * through its own OracleHelper and calls CloseDb before returning a DataTable or DataSet. Product
 * queries first pass their template through SelectViewByTerminalTypeCode, which puts a
 * per-terminal product table name into the {0} placeholder; only then are further conditions
 * appended. Shorter search overloads forward to longer ones with null CourseIDs. The type-based
 * searches call GetSubMainTypeById first, to choose between an exact type filter and a prefix
 * filter on the type code. The EC-prefixed searches decide which products a university may see
 * through search-enabled channels, while the plain searches use the EC_PRODUCT_UNIVERSITY link
 * table.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using log4net;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce
{
    /// <summary>
    /// Stateless apart from the static logger and SQL templates, so instances can be created
    /// freely; no connection or result is kept between calls.
    /// </summary>
    public class EC_ProductMainTypeDataAccess
    {
        /// <summary>
        /// Shared by all instances; only GetProductListByTypeID writes to it, at Debug level,
        /// logging the final SQL text before it runs.
        /// </summary>
        static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(EC_ProductMainTypeDataAccess));
        #region SQL模板

        /// <summary>
        /// Returns every column of one type row; GetSubMainTypeById uses it, and the searches read
        /// PARENTPRODUCTMAINTYPEID and PRODUCTMAINTYPECODE from the result.
        /// </summary>
        private static string GetMainTypeByIdSqlTemplate = @"
SELECT
    *
FROM ec_ProductMainType 
WHERE PRODUCTMAINTYPEID=:v_PRODUCTMAINTYPEID
";

        /// <summary>
        /// Top-level types (parent 0) that are active (STATE=1) for one university and Way, in
        /// SAMELEVELNO order. DefaultSubMainTypeID is the smallest child id, which is NULL when the
        /// type has no children because MIN over no rows gives NULL. The LEFT JOIN keeps types that
        /// have no image for the terminal, and nvl then returns a fixed fallback path instead of
        /// NULL.
        /// </summary>
        private static string GetMainTypeSqlTemplate = @"
SELECT
     a.PRODUCTMAINTYPEID
    ,PRODUCTMAINTYPENAME
    ,UNIVERSITYCODE
    ,PRODUCTMAINTYPECODE
    ,(SELECT MIN(PRODUCTMAINTYPEID) FROM ec_ProductMainType C WHERE C.PARENTPRODUCTMAINTYPEID=a.PRODUCTMAINTYPEID) AS DefaultSubMainTypeID
    ,nvl(b.IMAGEFilePath,'http://203.0.113.10/Attachment/ProductImageFile/201005071713403002.jpg') as ImageFilePath
    ,a.Type
FROM ec_ProductMainType a
LEFT JOIN LMS_PRODUCTTypeImage b on b.PRODUCTMAINTYPEID = a.PRODUCTMAINTYPEID AND TERMIALTYPECODE = :v_TerminalType
WHERE a.Way=:v_Type and  PARENTPRODUCTMAINTYPEID=0 AND UNIVERSITYCODE=:v_UNIVERSITYCODE  AND a.STATE=1
ORDER BY SAMELEVELNO ASC
";

        /// <summary>
        /// Active children of one parent type. The {0} slot is not a table name: GetSubTypeList
        /// fills it with either nothing or an extra AND condition. Thumbnails come from
        /// EC_PRODUCTIMAGE, joined on the type id against PRODUCTID and limited to image type code
        /// '02' with IsThumbnail=1; types without one get the same fallback path as the top-level
        /// query.
        /// </summary>
        private static string GetSubTypeSqlTemplate = @"
SELECT 
     PRODUCTMAINTYPEID
    ,PRODUCTMAINTYPENAME
    ,UNIVERSITYCODE
    ,PRODUCTMAINTYPECODE
    ,PARENTPRODUCTMAINTYPEID
    ,nvl(b.FilePath,'http://203.0.113.10/Attachment/ProductImageFile/201005071713403002.jpg') as ImageFilePath
    ,a.Type
FROM ec_ProductMainType a 
Left join  EC_PRODUCTIMAGE b on a.PRODUCTMAINTYPEID=b.PRODUCTID and b.TermialTypeCode=:v_TerminalType 
and b.ProductImageTypeCode='02' and b.IsThumbnail=1
WHERE a.Way=:v_Type and PARENTPRODUCTMAINTYPEID=:v_MainTypeID and a.STATE = 1
{0}
ORDER BY SAMELEVELNO ASC
";

        /// <summary>
        /// Products of one type joined to their price rows, so a product with several prices yields
        /// one row per price. {0} is the product table chosen by SelectViewByTerminalTypeCode.
        /// ValidPeriodLength joins the period number and its unit name into one string. The text
        /// ends inside the WHERE clause, so callers can append further AND conditions and then an
        /// ORDER BY.
        /// </summary>
        private static string GetProductListSqlTemplate = @"
select   
     b.PRODUCTPRICEID
   ,PRICEWAYCODE
   ,PRODUCTPRICETYPECODE
   ,PRODUCTPRICETYPENAME
   ,PRICE
   ,OPENPOINT
   , a.*
   ,(to_char(ValidPeriod)|| ValidPeriodTypeName) as ValidPeriodLength
from {0} a
inner join LMS_PRODUCTPRICE b on a.PRODUCTID=b.PRODUCTID
where PRODUCTMAINTYPEID=:v_PRODUCTMAINTYPEID and Status=1";

        /// <summary>
        /// Name search: the single :v_ProductName value is tested against product name, teacher
        /// name and source, and the product must be linked to the university in
        /// EC_PRODUCT_UNIVERSITY. The text ends inside WHERE, so type, course and order clauses can
        /// be appended.
        /// </summary>
        private static string SearchProductListSqlTemplate = @"
select   
     b.PRODUCTPRICEID
   ,PRICEWAYCODE
   ,PRODUCTPRICETYPECODE
   ,PRODUCTPRICETYPENAME
   ,PRICE
   ,OPENPOINT
   , a.*
   ,(to_char(ValidPeriod)|| ValidPeriodTypeName) as ValidPeriodLength
from {0} a
inner join LMS_PRODUCTPRICE b on a.PRODUCTID=b.PRODUCTID
where (PRODUCTNAME like :v_ProductName or a.TEACHERNAME like  :v_ProductName or a.SOURCE like :v_ProductName) and Status=1
and a.PRODUCTID in (select PRODUCTID from EC_PRODUCT_UNIVERSITY  where UNIVERSITYCode =:v_UNIVERSITYCODE)";

        /// <summary>
        /// Filter-based search. The two EC_PRODUCTMAINTYPE joins expose the product's own type as
        /// SecondTypes and that type's parent as FirstTypes, and the appended conditions refer to
        /// those aliases. The inner joins drop any product whose type or parent type row is
        /// missing.
        /// </summary>
        private static string SearchProductListSqlTemplateExtend = @"
select   
     b.PRODUCTPRICEID
   ,PRICEWAYCODE
   ,PRODUCTPRICETYPECODE
   ,PRODUCTPRICETYPENAME
   ,PRICE
   ,OPENPOINT
   , a.*
   ,(to_char(ValidPeriod)|| ValidPeriodTypeName) as ValidPeriodLength
from {0} a
    inner join LMS_PRODUCTPRICE b on a.PRODUCTID=b.PRODUCTID    
    INNER JOIN EC_PRODUCTMAINTYPE  SecondTypes ON SecondTypes.PRODUCTMAINTYPEID=a.PRODUCTMAINTYPEID
    INNER JOIN EC_PRODUCTMAINTYPE  FirstTypes ON FirstTypes.PRODUCTMAINTYPEID=SecondTypes.PARENTPRODUCTMAINTYPEID
where  Status=1 and a.PRODUCTID in (select PRODUCTID from EC_PRODUCT_UNIVERSITY  where UNIVERSITYCode =:v_UNIVERSITYCODE)";

        /// <summary>
        /// Price-row lookup. The IN list holds one bound value, so it acts as an equality test on
        /// PRODUCTPRICEID, and it always reads the base LMS_PRODUCTCOURSE table whatever the
        /// terminal.
        /// </summary>
        private static string GetProductDetailByPriceIDSqlTemplate = @"
select   
     b.PRODUCTPRICEID
   ,PRICEWAYCODE
   ,PRODUCTPRICETYPECODE
   ,PRODUCTPRICETYPENAME
   ,PRICE
   ,OPENPOINT
   , a.*
   ,(to_char(ValidPeriod)|| ValidPeriodTypeName) as ValidPeriodLength
from LMS_PRODUCTCOURSE a
inner join LMS_PRODUCTPRICE b on a.PRODUCTID=b.PRODUCTID
where b.PRODUCTPRICEID in (:v_PRICEID)
";

            /// <summary>
            /// Returns the product and price columns for one price id; the result is an empty table
            /// when no price row matches.
            /// </summary>
            public DataTable GetProductDetailByPriceId(int priceId)
            {
                OracleParameterCollection sqlParameterCollection = new OracleParameterCollection();
                sqlParameterCollection.Add(new OracleParameter("v_PRICEID", priceId));

                OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
                DataTable dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, GetProductDetailByPriceIDSqlTemplate, sqlParameterCollection);
                oracleHelper.CloseDb();
                return dataTable;
            }
            #endregion

            #region 电子商务

            /// <summary>
            /// Same shape as GetMainTypeSqlTemplate, but it has no nvl fallback, so ImageFilePath
            /// is NULL for types that have no image row for the terminal.
            /// </summary>
            private static string ECGetMainTypeSqlTemplate = @"
SELECT
     a.PRODUCTMAINTYPEID
    ,PRODUCTMAINTYPENAME
    ,UNIVERSITYCODE
    ,PRODUCTMAINTYPECODE
    ,(SELECT MIN(PRODUCTMAINTYPEID) FROM ec_ProductMainType C WHERE C.PARENTPRODUCTMAINTYPEID=a.PRODUCTMAINTYPEID) AS DefaultSubMainTypeID
    ,b.IMAGEFilePath as ImageFilePath
 ,a.Type
FROM ec_ProductMainType a
LEFT JOIN LMS_PRODUCTTypeImage b on b.PRODUCTMAINTYPEID = a.PRODUCTMAINTYPEID AND TERMIALTYPECODE = :v_TerminalType
WHERE a.Way=:v_Type and PARENTPRODUCTMAINTYPEID=0 AND UNIVERSITYCODE=:v_UNIVERSITYCODE   AND a.STATE=1
ORDER BY SAMELEVELNO ASC
";

        /// <summary>
        /// Same as GetSubTypeSqlTemplate, with the same {0} filter slot, but ImageFilePath stays
        /// NULL when no thumbnail matches.
        /// </summary>
        private static string ECGetSubTypeSqlTemplate = @"
SELECT 
     PRODUCTMAINTYPEID
    ,PRODUCTMAINTYPENAME
    ,UNIVERSITYCODE
    ,PRODUCTMAINTYPECODE
    ,PARENTPRODUCTMAINTYPEID
    ,b.FilePath as ImageFilePath
 ,a.Type
FROM ec_ProductMainType a 
Left join  EC_PRODUCTIMAGE b on a.PRODUCTMAINTYPEID=b.PRODUCTID and b.TermialTypeCode=:v_TerminalType 
and b.ProductImageTypeCode='02' and b.IsThumbnail=1
WHERE a.Way=:v_Type and  PARENTPRODUCTMAINTYPEID=:v_MainTypeID   AND a.STATE=1
{0}
ORDER BY SAMELEVELNO ASC
";

        /// <summary>
        /// Name search where visibility comes from channels: a product qualifies when
        /// ec_product_productMaintype files it under a second-level type whose parent is a
        /// top-level type attached, for this university, to a channel with issearch=1. The aliases
        /// a and b inside the subquery are local to it and do not refer to the outer product and
        /// price tables.
        /// </summary>
        private static string ECSearchProductListSqlTemplate = @"
select   
     b.PRODUCTPRICEID
   ,a.PRODUCTID
   ,PRICEWAYCODE
   ,PRODUCTPRICETYPECODE
   ,PRODUCTPRICETYPENAME
   ,PRICE
   ,OPENPOINT
   , a.*
   ,(to_char(ValidPeriod)|| ValidPeriodTypeName) as ValidPeriodLength
from {0} a
inner join LMS_PRODUCTPRICE b on a.PRODUCTID=b.PRODUCTID
where (PRODUCTNAME like :v_ProductName or a.TEACHERNAME like  :v_ProductName or a.SOURCE like :v_ProductName) and Status=1
and a.PRODUCTID in (select c.productid From EC_CHANNEL a
INNER join EC_CHANNEL_PRODUCTMAINTYPE b on a.channelid=b.channelid and a.issearch=1 and b.universitycode = :v_UNIVERSITYCODE
INNER JOIN EC_PRODUCTMAINTYPE  FirstTypes ON FirstTypes.PRODUCTMAINTYPEID=b.PRODUCTMAINTYPEID
INNER JOIN EC_PRODUCTMAINTYPE  SecondTypes ON FirstTypes.PRODUCTMAINTYPEID=SecondTypes.PARENTPRODUCTMAINTYPEID
INNER join ec_product_productMaintype c on c.ProductMainTypeID=SecondTypes.productmaintypeid)";

        /// <summary>
        /// Combines the FirstTypes/SecondTypes joins of the filter search with the channel-based
        /// visibility subquery of ECSearchProductListSqlTemplate. The outer and inner
        /// FirstTypes/SecondTypes aliases belong to different scopes, and conditions appended later
        /// bind to the outer ones.
        /// </summary>
        private static string ECSearchProductListSqlTemplateExtend = @"
select   
     b.PRODUCTPRICEID
   ,PRICEWAYCODE
   ,PRODUCTPRICETYPECODE
   ,PRODUCTPRICETYPENAME
   ,PRICE
   ,OPENPOINT
   , a.*
   ,(to_char(ValidPeriod)|| ValidPeriodTypeName) as ValidPeriodLength
from {0} a
    inner join LMS_PRODUCTPRICE b on a.PRODUCTID=b.PRODUCTID    
    INNER JOIN EC_PRODUCTMAINTYPE  SecondTypes ON SecondTypes.PRODUCTMAINTYPEID=a.PRODUCTMAINTYPEID
    INNER JOIN EC_PRODUCTMAINTYPE  FirstTypes ON FirstTypes.PRODUCTMAINTYPEID=SecondTypes.PARENTPRODUCTMAINTYPEID
where  Status=1 and a.PRODUCTID in (select c.productid From EC_CHANNEL a
INNER join EC_CHANNEL_PRODUCTMAINTYPE b on a.channelid=b.channelid and a.issearch=1 and b.universitycode = :v_UNIVERSITYCODE
INNER JOIN EC_PRODUCTMAINTYPE  FirstTypes ON FirstTypes.PRODUCTMAINTYPEID=b.PRODUCTMAINTYPEID
INNER JOIN EC_PRODUCTMAINTYPE  SecondTypes ON FirstTypes.PRODUCTMAINTYPEID=SecondTypes.PARENTPRODUCTMAINTYPEID
INNER join ec_product_productMaintype c on c.ProductMainTypeID=SecondTypes.productmaintypeid )";
        #endregion
        
        /// <summary>
        /// All active types of every level for one university and Way, with
        /// PARENTPRODUCTMAINTYPEID, so a caller can build the tree itself. The Type column is
        /// commented out inside the SQL, so this result does not include it.
        /// </summary>
        private static string GetAllProductType = @"SELECT
     a.PRODUCTMAINTYPEID
    ,PRODUCTMAINTYPENAME
    ,PRODUCTMAINTYPECODE
    ,(SELECT MIN(PRODUCTMAINTYPEID) FROM ec_ProductMainType C WHERE C.PARENTPRODUCTMAINTYPEID=a.PRODUCTMAINTYPEID) AS DefaultSubMainTypeID
    ,nvl(b.IMAGEFilePath,'http://203.0.113.10/Attachment/ProductImageFile/201005071713403002.jpg') as ImageFilePath
    --,a.Type
    ,PARENTPRODUCTMAINTYPEID
FROM ec_ProductMainType a
LEFT JOIN LMS_PRODUCTTypeImage b on b.PRODUCTMAINTYPEID = a.PRODUCTMAINTYPEID AND TERMIALTYPECODE = :v_TerminalType
WHERE a.Way=:v_Type AND UNIVERSITYCODE=:v_UNIVERSITYCODE  AND a.STATE=1
ORDER BY SAMELEVELNO ASC";

        //查询主分类表
        public DataTable GetMainTypeList(string universityCode, string TerminalTypeCode, string type)
        {
            // Runs GetMainTypeSqlTemplate, which binds three named values: university code,
            // terminal type code and Way (the type argument).
            OracleParameterCollection sqlParameterCollection = new OracleParameterCollection();
           

            OracleParameter universityCodeParameter = new OracleParameter("v_UNIVERSITYCODE", universityCode);
            OracleParameter TerminalTypeParameter = new OracleParameter("v_TerminalType", TerminalTypeCode);
            OracleParameter TypeParameter = new OracleParameter("v_Type", type);
            sqlParameterCollection.Add(universityCodeParameter);
            sqlParameterCollection.Add(TerminalTypeParameter);
            sqlParameterCollection.Add(TypeParameter);

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, GetMainTypeSqlTemplate, sqlParameterCollection);
            oracleHelper.CloseDb();
           
            return dataTable;
        }

        // 获取父类节点id下的所有子节点(筛选同参数courseIDs中存在的课程目录).
        public DataTable GetSubTypeList(int parentTypeID, string CourseIDs, string TerminalType, string type)
        {
            // Only three values are bound; CourseIDs never becomes a parameter and is put into the
            // SQL text instead.
            OracleParameterCollection sqlParameterCollection = new OracleParameterCollection();

            OracleParameter pidParameter = new OracleParameter("v_MainTypeID", parentTypeID);
            OracleParameter TerminalTypeParameter = new OracleParameter("v_TerminalType", TerminalType);
            OracleParameter TypeParameter = new OracleParameter("v_Type", type);
            sqlParameterCollection.Add(pidParameter);
            sqlParameterCollection.Add(TerminalTypeParameter);
            sqlParameterCollection.Add(TypeParameter);

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dataTable = null;

            // With no course ids, formatting with the empty or null value makes {0} disappear, so
            // the template runs with only the parent, Way and STATE filters.
            if (string.IsNullOrEmpty(CourseIDs))
            {
                dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, string.Format(GetSubTypeSqlTemplate, CourseIDs), sqlParameterCollection);
            }
            else
            {
                // Keeps only child types that hold at least one product whose UPBUILDCOURSEID is
                // in the given list. Group by removes duplicate type ids, and the IN test is
                // unaffected by it. Example: "12,15" produces "UPBUILDCOURSEID in (12,15)".
                string extendsql = string.Format(@" and ProductMainTypeID in (select ProductMainTypeID from ec_Product_Course a
                            inner join ec_Product b on a.ProductID = b.PRODUCTID
                        where UPBUILDCOURSEID in ({0})
                        Group by ProductMainTypeID) ", CourseIDs);

                string sql = string.Format(GetSubTypeSqlTemplate, extendsql);
                dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, sql, sqlParameterCollection);
            }

            oracleHelper.CloseDb();

            return dataTable;
        }

        //获取所有分类
        public DataSet GetAllProductTypeList(string universityCode, string TerminalType, string type)
        {

            // Same three values as GetMainTypeList but without the top-level restriction; the
            // result comes back as a DataSet from ExecuteDataSet, not a DataTable.
            OracleParameterCollection sqlParameterCollection = new OracleParameterCollection();
            OracleParameter TerminalTypeParameter = new OracleParameter("v_TerminalType", TerminalType);
            OracleParameter universityCodeParameter = new OracleParameter("v_UNIVERSITYCODE", universityCode);
            OracleParameter TypeParameter = new OracleParameter("v_Type", type);
            sqlParameterCollection.Add(TerminalTypeParameter);
            sqlParameterCollection.Add(universityCodeParameter);
            sqlParameterCollection.Add(TypeParameter);

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataSet dataSet = null;
            dataSet = oracleHelper.ExecuteDataSet(CommandType.Text, GetAllProductType, sqlParameterCollection);
            oracleHelper.CloseDb();

            return dataSet;
        }

        // 获取该目录下的课程列表.
        public DataTable GetProductListByTypeID(int typeID, string order, string CourseIDs, string TerminalTypeCode)
        {
            // Only the type id is bound; the terminal code picks the table, and CourseIDs and
            // order are added as text.
            OracleParameterCollection sqlParameterCollection = new OracleParameterCollection();

            OracleParameter pidParameter = new OracleParameter("v_PRODUCTMAINTYPEID", typeID);
            sqlParameterCollection.Add(pidParameter);

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);

            // The table name is filled in first, because the text appended after this call
            // contains no placeholders and must not pass through string.Format.
            string getproductListSqlText = SelectViewByTerminalTypeCode(GetProductListSqlTemplate, TerminalTypeCode);
            // This condition has to be appended before the ORDER BY, since no WHERE condition can
            // follow an ORDER BY.
            if (!string.IsNullOrEmpty(CourseIDs))
            {
                getproductListSqlText += string.Format(" and UpbuildCourseID in({0})", CourseIDs);
            }
            // The order value is used as the ORDER BY expression, for example "PRICE desc"; an
            // empty value leaves the database order.
            if (!string.IsNullOrEmpty(order)) getproductListSqlText = getproductListSqlText + " order by " + order;

            // Example output for type 5, order "PRICE desc" and no course ids:
            // "GetCoursePageList_[5|PRICE desc|]_" followed by the SQL text.
            logger.Debug(string.Format("{0}_[{2}|{3}|{4}]_{1}", "GetCoursePageList", getproductListSqlText, typeID, order, CourseIDs));

            DataTable dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, getproductListSqlText, sqlParameterCollection);

            oracleHelper.CloseDb();
            return dataTable;
        }

        /// <summary>
        /// Searches all types with the base product table: typeID 0 skips the type filter, and
        /// terminal code "0" maps to LMS_PRODUCTCOURSE in SelectViewByTerminalTypeCode.
        /// </summary>
        public DataTable SearchProductList(string universityCode, string productName, string order)
        {
            
            return SearchProductList(universityCode, productName, 0, order, "0");
        }
        
        // 根据 productName 和 typeID 筛选该目录下课程名称含 productName 的课程列表.
        public DataTable SearchProductList(string universityCode, string productName, int typeID, string order,string TerminalTypeCode)
        {
            // Passes null CourseIDs, so the longer overload adds no course restriction.
            return SearchProductList(universityCode, productName, typeID, order, null, TerminalTypeCode);
        }
        
        // 根据 productName 和 typeID 筛选该目录下课程名称含 productName 的课程列表(筛选同参数courseIDs中存在的课程目录).
        public DataTable SearchProductList(string universityCode, string productName, int typeID, string order, string CourseIDs,string TermanalTypeCode)
        {
            // Each call opens one helper here and another inside GetSubMainTypeById when typeID is
            // non-zero.
            OracleParameterCollection sqlParameterCollection = new OracleParameterCollection();

            // The wildcards are added around the name, so "math" becomes "%math%" and matches
            // anywhere in the three columns. A null name gives "%%", which matches every non-null
            // value.
            OracleParameter productNameParameter = new OracleParameter("v_ProductName", "%" + productName + "%");
            OracleParameter universityCodeParameter = new OracleParameter("v_UNIVERSITYCODE", universityCode);
            sqlParameterCollection.Add(productNameParameter);
            sqlParameterCollection.Add(universityCodeParameter);

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            // The terminal code picks the product table before the type, course and order text is
            // appended.
            string searchProductListSqlText = SelectViewByTerminalTypeCode(SearchProductListSqlTemplate, TermanalTypeCode);

            string whereStr = "";
            // Any non-zero id, negative included, triggers the lookup; 0 means no type filter.
            if (typeID != 0)
            {
                DataTable typeDataTable = GetSubMainTypeById(typeID);
                // When the id matches no type row, whereStr stays empty, and the search runs
                // without a type filter instead of returning nothing.
                if (typeDataTable.Rows.Count != 0)
                {
                    // A non-zero parent means the id is a sub-type, and products are filtered to
                    // that exact type.
                    if (typeDataTable.Rows[0]["PARENTPRODUCTMAINTYPEID"].ToString() != "0")
                    {
                        whereStr = string.Format(" AND PRODUCTMAINTYPEID={0} ", typeID);
                    }
                    else
                    {
                        // A top-level id is widened to every sub-type whose code starts with the
                        // top type's code. Example: a top type with code "01" matches sub-types
                        // coded "0101" and "0102" but not the top-level row itself, because that
                        // row has parent 0.
                        whereStr = string.Format(" AND PRODUCTMAINTYPEID in (select PRODUCTMAINTYPEID from ec_ProductMainType where PARENTPRODUCTMAINTYPEID>0 and PRODUCTMAINTYPECODE like '{0}%') "
                            , typeDataTable.Rows[0]["PRODUCTMAINTYPECODE"]);
                    }
                }

                searchProductListSqlText += whereStr;
            }

            // Course filter first and ORDER BY last, so that the AND condition stays inside the
            // WHERE clause.
            if (!string.IsNullOrEmpty(CourseIDs)) searchProductListSqlText += string.Format(" AND UpBuildCourseID in({0})", CourseIDs);
            if (!string.IsNullOrEmpty(order)) searchProductListSqlText = searchProductListSqlText + " order by " + order;

            DataTable dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, searchProductListSqlText, sqlParameterCollection);
            oracleHelper.CloseDb();

            return dataTable;
        }

        // 根据 keyWord、priceBegin、priceEnd、isFree、firstMainTypeID、secondMainTypeID 筛选课程列表.
        public DataTable SearchProductList(string universityCode, string keyWord, int priceBegin, int priceEnd, bool isFree, int firstMainTypeID, int secondMainTypeID, string order,string TerminalType)
        {
            // Forwards with null CourseIDs, so the ten-argument overload skips the UpBuildCourseID
            // filter.
            return SearchProductList(universityCode, keyWord, priceBegin, priceEnd, isFree, firstMainTypeID, secondMainTypeID, order,null, TerminalType);
        }

        // 根据 keyWord、priceBegin、priceEnd、isFree、firstMainTypeID、secondMainTypeID 筛选课程列表(筛选同参数courseIDs中存在的课程目录).
        public DataTable SearchProductList(string universityCode, string keyWord, int priceBegin, int priceEnd, bool isFree, int firstMainTypeID, int secondMainTypeID, string order, string CourseIDs, string TerminalType)
        {
            // Only the university code is bound at first; each optional filter below adds its own
            // named parameter together with the SQL that uses it, so text and parameters stay in
            // step.
            OracleParameterCollection sqlParameterCollection = new OracleParameterCollection();

            OracleParameter universityCodeParameter = new OracleParameter("v_UNIVERSITYCODE", universityCode);
            sqlParameterCollection.Add(universityCodeParameter);

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            // Starts from the FirstTypes/SecondTypes join template, which the type conditions
            // below depend on.
            string searchProductListSqlText = SelectViewByTerminalTypeCode(SearchProductListSqlTemplateExtend, TerminalType);
            
            if (!string.IsNullOrEmpty(keyWord))
            {
                searchProductListSqlText += keyWord;
            }
            // Values of 0 or below mean no bound. For example, priceBegin 10 and priceEnd 0 give
            // only "PRICE >= 10".
            if (priceBegin > 0)
            {
                sqlParameterCollection.Add(new OracleParameter("v_PriceBegin", priceBegin));
                searchProductListSqlText += " and PRICE >=:v_PriceBegin";
            }
            if (priceEnd > 0)
            {
                sqlParameterCollection.Add(new OracleParameter("v_PriceEnd", priceEnd));
                searchProductListSqlText += " and PRICE <=:v_PriceEnd";
            }
            // Added on top of any price bounds; with priceBegin above 0 as well, no row can
            // satisfy both, and the result is empty.
            if (isFree)
            {
                searchProductListSqlText += " and PRICE=0";
            }

            // A second-level id takes precedence, and firstMainTypeID is then ignored. The
            // first-level filter matches every product whose own type's parent is that id.
            if (secondMainTypeID > 0)
            {
                sqlParameterCollection.Add(new OracleParameter("v_SecondMainTypeID", secondMainTypeID));
                searchProductListSqlText += " and SecondTypes.PRODUCTMAINTYPEID=:v_SecondMainTypeID";
            }
            else
            {
                if (firstMainTypeID > 0)
                {
                    sqlParameterCollection.Add(new OracleParameter("v_FirstMainTypeID", firstMainTypeID));
                    searchProductListSqlText += " and FirstTypes.PRODUCTMAINTYPEID=:v_FirstMainTypeID";
                }
            }
            

            if (!string.IsNullOrEmpty(CourseIDs)) searchProductListSqlText += string.Format(" AND UpBuildCourseID in({0})", CourseIDs);
            if (!string.IsNullOrEmpty(order)) searchProductListSqlText = searchProductListSqlText + " order by " + order;

            DataTable dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, searchProductListSqlText, sqlParameterCollection);
            oracleHelper.CloseDb();

            return dataTable;

        }

        /// <summary>
        /// Fills the {0} table slot of a product template. Null or empty codes are treated as "1";
        /// "0" and "1" select LMS_PRODUCTCOURSE, and any other code is added as a suffix, so "3"
        /// gives LMS_PRODUCTCOURSE_3. Any other {n} placeholder or unpaired brace in SqlText would
        /// make string.Format throw, so callers append free text only after this call. Being
        /// static, it can be used without an instance.
        /// </summary>
        public static string SelectViewByTerminalTypeCode(string SqlText, string TerminalTypeCode)
        {
            if (string.IsNullOrEmpty(TerminalTypeCode))
                TerminalTypeCode = "1";

            string sql = "";
            switch (TerminalTypeCode)
            {
                // The trailing space in the table name keeps it apart from the alias "a" that
                // follows in every template.
                case "0":
                case "1":
                    sql = string.Format(SqlText, "LMS_PRODUCTCOURSE ");
                    break;
                // No check that the suffixed table exists; an unknown code fails only when the
                // query runs.
                default:
                    sql = string.Format(SqlText, "LMS_PRODUCTCOURSE_" + TerminalTypeCode);
                    break;
            }

            return sql;
        }

        /// <summary>
        /// 获取主分类信息
        /// </summary>
        /// <param name="mainTypeId">主分类ID</param>
        /// <returns></returns>
        public DataTable GetSubMainTypeById(int mainTypeId)
        {
            // Despite the name, this returns the row for any type id, top-level or not. It returns
            // an empty table when the id is unknown, which the searches treat as "no type filter".
            OracleParameterCollection sqlParameterCollection = new OracleParameterCollection();

            OracleParameter MaimTypeIdParameter = new OracleParameter("v_PRODUCTMAINTYPEID", mainTypeId);
            sqlParameterCollection.Add(MaimTypeIdParameter);

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);

            DataTable dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, GetMainTypeByIdSqlTemplate, sqlParameterCollection);
            oracleHelper.CloseDb();

            return dataTable;
        }

        /// <summary>
        /// Returns a table with one name column; it is empty when the code matches no university.
        /// </summary>
        public DataTable GetUniversityName(string universitycode)
        {
            OracleParameterCollection sqlParameterCollection = new OracleParameterCollection();
            OracleParameter namemtypecode = new OracleParameter("v_universitycode", universitycode);
            sqlParameterCollection.Add(namemtypecode);
            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dataTable = null;
            string sql = @"select name from jc_university where universitycode=:v_universitycode";
            dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, sql,sqlParameterCollection);
            oracleHelper.CloseDb(); 
            return dataTable;
        }

        /// <summary>
        /// The typecode argument is compared with PRODUCTMAINTYPEID, not with PRODUCTMAINTYPECODE,
        /// so a type id must be passed as text.
        /// </summary>
        public DataTable GetProductTypeName(string typecode)
        {
            OracleParameterCollection sqlParameterCollection = new OracleParameterCollection();
            OracleParameter namemtypecode = new OracleParameter("v_typecode", typecode);

            sqlParameterCollection.Add(namemtypecode);
            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dataTable = null;
            string sql = @"select Productmaintypename from ec_ProductMainType  where productmaintypeid=:v_typecode";
            dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, sql, sqlParameterCollection);
            oracleHelper.CloseDb();
            return dataTable;
        }

        /// <summary>
        /// Forwards with null CourseIDs, like the matching plain SearchProductList overload.
        /// </summary>
        public DataTable ECSearchProductList(string universityCode, string productName, int typeID, string order,string TerminalTypeCode)
        {
            return ECSearchProductList(universityCode, productName, typeID, order, null, TerminalTypeCode);
        }

        // 根据 productName 和 typeID 筛选该目录下课程名称含 productName 的课程列表(筛选同参数courseIDs中存在的课程目录).
        public DataTable ECSearchProductList(string universityCode, string productName, int typeID, string order, string CourseIDs, string TermanalTypeCode)
        {
            // Follows the same steps as the plain name search; only the template differs, so
            // product visibility comes from search-enabled channels.
            OracleParameterCollection sqlParameterCollection = new OracleParameterCollection();

            OracleParameter productNameParameter = new OracleParameter("v_ProductName", "%" + productName + "%");
            OracleParameter universityCodeParameter = new OracleParameter("v_UNIVERSITYCODE", universityCode);
            sqlParameterCollection.Add(productNameParameter);
            sqlParameterCollection.Add(universityCodeParameter);

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            // The base template lists a.PRODUCTID twice, once explicitly and once through a.*, so
            // the result can contain two product id columns.
            string searchProductListSqlText = SelectViewByTerminalTypeCode(ECSearchProductListSqlTemplate, TermanalTypeCode);

            string whereStr = "";
            if (typeID != 0)
            {
                // Same type resolution as SearchProductList: an exact id for a sub-type, and a
                // code-prefix match over sub-types for a top-level type.
                DataTable typeDataTable = GetSubMainTypeById(typeID);
                if (typeDataTable.Rows.Count != 0)
                {
                    if (typeDataTable.Rows[0]["PARENTPRODUCTMAINTYPEID"].ToString() != "0")
                    {
                        whereStr = string.Format(" AND PRODUCTMAINTYPEID={0} ", typeID);
                    }
                    else
                    {
                        whereStr = string.Format(" AND PRODUCTMAINTYPEID in (select PRODUCTMAINTYPEID from ec_ProductMainType where PARENTPRODUCTMAINTYPEID>0 and PRODUCTMAINTYPECODE like '{0}%') "
                            , typeDataTable.Rows[0]["PRODUCTMAINTYPECODE"]);
                    }
                }

                searchProductListSqlText += whereStr;
            }

            if (!string.IsNullOrEmpty(CourseIDs)) searchProductListSqlText += string.Format(" AND UpBuildCourseID in({0})", CourseIDs);
            if (!string.IsNullOrEmpty(order)) searchProductListSqlText = searchProductListSqlText + " order by " + order;

            DataTable dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, searchProductListSqlText, sqlParameterCollection);
            oracleHelper.CloseDb();

            return dataTable;
        }

        /// <summary>
        /// Forwards with null CourseIDs to the channel-based filter search.
        /// </summary>
        public DataTable ECSearchProductList(string universityCode, string keyWord, int priceBegin, int priceEnd, bool isFree, int firstMainTypeID, int secondMainTypeID, string order, string TerminalType)
        {
            return ECSearchProductList(universityCode, keyWord, priceBegin, priceEnd, isFree, firstMainTypeID, secondMainTypeID, order, null, TerminalType);
        }

        // 根据 keyWord、priceBegin、priceEnd、isFree、firstMainTypeID、secondMainTypeID 筛选课程列表(筛选同参数courseIDs中存在的课程目录).
        public DataTable ECSearchProductList(string universityCode, string keyWord, int priceBegin, int priceEnd, bool isFree, int firstMainTypeID, int secondMainTypeID, string order, string CourseIDs, string TerminalType)
        {
            // Binds the university code used by the channel subquery; optional filters add their
            // own parameters below.
            OracleParameterCollection sqlParameterCollection = new OracleParameterCollection();

            OracleParameter universityCodeParameter = new OracleParameter("v_UNIVERSITYCODE", universityCode);
            sqlParameterCollection.Add(universityCodeParameter);

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            // The outer FirstTypes/SecondTypes aliases of this template are the ones the type
            // conditions below refer to, not those inside the channel subquery.
            string searchProductListSqlText = SelectViewByTerminalTypeCode(ECSearchProductListSqlTemplateExtend, TerminalType);

            if (!string.IsNullOrEmpty(keyWord))
            {
                searchProductListSqlText += keyWord;
            }
            if (priceBegin > 0)
            {
                sqlParameterCollection.Add(new OracleParameter("v_PriceBegin", priceBegin));
                searchProductListSqlText += " and PRICE >=:v_PriceBegin";
            }
            if (priceEnd > 0)
            {
                sqlParameterCollection.Add(new OracleParameter("v_PriceEnd", priceEnd));
                searchProductListSqlText += " and PRICE <=:v_PriceEnd";
            }
            if (isFree)
            {
                searchProductListSqlText += " and PRICE=0";
            }

            // Same precedence as the plain filter search: a positive second-level id replaces any
            // first-level filter.
            if (secondMainTypeID > 0)
            {
                sqlParameterCollection.Add(new OracleParameter("v_SecondMainTypeID", secondMainTypeID));
                searchProductListSqlText += " and SecondTypes.PRODUCTMAINTYPEID=:v_SecondMainTypeID";
            }
            else
            {
                if (firstMainTypeID > 0)
                {
                    sqlParameterCollection.Add(new OracleParameter("v_FirstMainTypeID", firstMainTypeID));
                    searchProductListSqlText += " and FirstTypes.PRODUCTMAINTYPEID=:v_FirstMainTypeID";
                }
            }


            if (!string.IsNullOrEmpty(CourseIDs)) searchProductListSqlText += string.Format(" AND UpBuildCourseID in({0})", CourseIDs);
            if (!string.IsNullOrEmpty(order)) searchProductListSqlText = searchProductListSqlText + " order by " + order;

            DataTable dataTable = oracleHelper.ExecuteDataTable(CommandType.Text, searchProductListSqlText, sqlParameterCollection);
            oracleHelper.CloseDb();

            return dataTable;

        }

    }
}
