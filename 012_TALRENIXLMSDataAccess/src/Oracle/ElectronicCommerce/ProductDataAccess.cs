/*
 * Reads course-product data from Oracle: validity periods, current prices, shopping-cart status
 * flags, related products, several product lists, and the channel a product belongs to. Each
 * public method fills the shared strSQL field or names a stored procedure, binds OracleParameters,
 * runs the statement through a new OracleHelper and calls CloseDb before returning. CheckProduct
 * relies on GetProductPrice to refresh the Product it is given before the stored procedure sets
 * the cart flags. Several list queries send a SQL template with a {0} slot, plus the caller's
 * TerminalType, to EC_ProductMainTypeDataAccess.SelectViewByTerminalTypeCode. Two private helpers
 * build parameterised IN-lists and check caller-supplied ORDER BY text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TALRENIX.LMS.BusinessEntities.ElectronicCommerce;
using log4net;
using TALRENIX.Oracle.Data;
using System.Data.OracleClient;
using System.Text;

namespace TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce
{
    /// <summary>
    /// 商品表数据访问层
    /// </summary>
    public class ProductDataAccess
    {
        #region Members
        /// <summary>
        /// Holds the most recently built SQL text. Each method that runs text SQL assigns it again
        /// before executing, so no earlier value carries over into a later query.
        /// </summary>
        protected string strSQL = "";
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProductDataAccess()
        {

        }

        #endregion

        #region Methods

        /// <summary>
        /// 获取课程学习的有效期
        /// </summary>
        /// <param>int iproductid ,课程商品的productid</param>
        /// <returns>string</returns>
        public string GetValidPeriodById(int iproductid)
        {
            // Joins the product to its built course and on to the validity-period type. The result
            // is the period number plus the name of its unit.
            strSQL = "select b.VALIDPERIOD,c.VALIDPERIODTYPENAME from ec_Product_Course a,jw_UpbuildCourse b,dic_ValidPeriodType c where a.UPBUILDCOURSEID =b.UPBUILDCOURSEID and b.VALIDPERIODTYPECODE=c.VALIDPERIODTYPECODE and a.ProductId =:v_Productid ";

            OracleParameterCollection parameters = new OracleParameterCollection();
            // The integer id is bound as a VarChar string, so the database compares it against
            // ProductId as text.
            parameters.Add("v_Productid", OracleType.VarChar).Value = iproductid.ToString();

            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn);
            OracleDataReader dr = myHelper.ExecuteReader(CommandType.Text, strSQL, parameters);

            // Only the first row is read. The two columns are joined with no separator, so a
            // period of 6 and a unit name gives "6" followed by that name. If no row matches, the
            // empty string is returned.
            string sreturn = "";
            if (dr.Read())
                sreturn = dr[0].ToString() + dr[1].ToString();
            myHelper.CloseDb();
            return sreturn;
        }

        /// <summary>
        /// 购物车商品的状态  必修课IsReading  重复选购IsOrdered
        /// </summary>
        /// <param>openStuNo在线的OpenStuNo,product商品对象</param>
        public void CheckProduct(string openStuNo, Product product)
        {
            //获取商品的实际价格,为了处理，购物车内商品的价格发生变化
            GetProductPrice(product, false);

            // By this point the price has already been refreshed by GetProductPrice with isFirst
            // false, so product.IsPriceChanged reports whether the price stored in the cart was
            // out of date. The procedure below uses its own connection.
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_ProductId", OracleType.Number).Value = product.ProductID;
            parameters.Add("p_OpenStuNo", OracleType.VarChar).Value = openStuNo;
            // Both flags come back as output parameters of size 4. The procedure fills them, and
            // they are only read after ExecuteNonQuery returns.
            parameters.Add("p_IsReading", OracleType.Char, 4).Direction = ParameterDirection.Output;
            parameters.Add("p_IsOrdered", OracleType.Char, 4).Direction = ParameterDirection.Output;

            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn);
            myHelper.ExecuteNonQuery(CommandType.StoredProcedure, "PKG_EC_PurchaseOrder.PR_EC_CheckProduct", parameters);

            // A flag is true only when the output text equals exactly "1". Any other value,
            // including an empty one, gives false.
            product.IsReading = parameters["p_IsReading"].Value.ToString() == "1";
            product.IsOrdered = parameters["p_IsOrdered"].Value.ToString() == "1";
            myHelper.CloseDb();
        }


        /// <summary>
        /// 获取商品单价
        /// </summary>
        /// <param>product商品</param>
        /// <param>isFirst表示是否首次修改实际价格，如果不是首次则表示该商品的实际价格改变就表示价格改变</param>
        public void GetProductPrice(Product product, bool isFirst)
        {

            // The price is looked up by the product id together with the product's price-way code
            // and price-type code. These inputs must be set on the Product before the call.
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_ProductId", OracleType.Number).Value = product.ProductID;
            parameters.Add("p_PriceWayCode", OracleType.VarChar).Value = product.PriceWayCode;
            parameters.Add("p_ProductPriceTypeCode", OracleType.VarChar).Value = product.ProductPriceTypeCode;
            // The three output parameters carry the member price, the point price and the market
            // price.
            parameters.Add("p_Price", OracleType.Number).Direction = ParameterDirection.Output;
            parameters.Add("p_OpenPoint", OracleType.Number).Direction = ParameterDirection.Output;
            parameters.Add("p_MarketPrice", OracleType.Number).Direction = ParameterDirection.Output;

            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn);
            myHelper.ExecuteNonQuery(CommandType.StoredProcedure, "PKG_EC_PurchaseOrder.PR_EC_GetProductPrice", parameters);

            // An empty output, which includes DBNull because its ToString is "", is turned into 0
            // before conversion. So a missing price or point value becomes 0 rather than an error.
            decimal productPrice = Convert.ToDecimal(string.IsNullOrEmpty(parameters["p_Price"].Value.ToString()) ? (object)0 : parameters["p_Price"].Value);
            decimal pointPrice = Convert.ToDecimal(string.IsNullOrEmpty(parameters["p_OpenPoint"].Value.ToString()) ? (object)0 : parameters["p_OpenPoint"].Value);
            // The market price is converted directly, without the empty-value check used for the
            // two values above.
            decimal marketPrice = Convert.ToDecimal(parameters["p_MarketPrice"].Value);

            // Only MemberPrice and OpenPoint are compared, and the old values are still in place
            // here. For example, a cart price of 100 against a database price of 90 sets
            // IsPriceChanged to true. A change in market price alone does not set it.
            if (!isFirst)
                product.IsPriceChanged = product.MemberPrice != productPrice || product.OpenPoint != pointPrice;
            else
                product.IsPriceChanged = false;

            // These assignments overwrite the product's values in place. They must come after the
            // comparison above, or the comparison would always see equal values.
            product.MemberPrice = productPrice;
            product.OpenPoint = pointPrice;
            product.MarketPrice = marketPrice;
            myHelper.CloseDb();
        }

        /// <summary>
        /// 读取关联产品
        /// </summary>
        /// <param name="productID"></param>
        /// <returns></returns>
        public DataTable GetRelateProductByID(int productID)
        {
            // Lists the products linked to the given product through ec_Product_RelateProduct.
            // Only linked products with Status 1 and price rows matching the fixed way and type
            // codes are kept. A product with several matching price or main-type rows appears once
            // per combination.
            strSQL = @"select
    a.RelateProduct PRODUCTID,
    b.PRODUCTNAME,
    c.PRODUCTPRICEID,
    b.IMAGEFILEPATH,
    d.productmaintypeid
from ec_Product_RelateProduct a
inner join ec_Product b on a.RelateProduct = b.PRODUCTID and a.PRODUCTID = :v_ProductID
inner join ec_Product_Price c on b.PRODUCTID = C.PRODUCTID 
inner join ec_product_productmaintype d on d.productid=a.RelateProduct
where b.Status=1 and PricewayCode='01' and c.PRODUCTPRICETYPECODE='01'";

            // The single id is bound by name. The whole result set is returned as a DataTable.
            OracleParameterCollection parameters = new OracleParameterCollection();
            /*添加参数*/
            parameters.Add(new OracleParameter("v_PRODUCTID", productID)); /*商品ID*/
            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable myDataTable = myHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            myHelper.CloseDb();
            return myDataTable;
        }

        /// <summary>
        /// 获取商品根据ID
        /// </summary>
        /// <param name="productPriceID"></param>
        /// <param name="TerminalType"></param>
        /// <returns></returns>
        public DataTable GetProductByID(int productPriceID,string TerminalType)
        {
            // The template's {0} marks the source aliased as a. It is passed with TerminalType to
            // SelectViewByTerminalTypeCode, and the returned string becomes the SQL.
            strSQL = EC_ProductMainTypeDataAccess.SelectViewByTerminalTypeCode(@"
select 
     b.PRODUCTPRICEID
   ,PRICEWAYCODE
   ,PRODUCTPRICETYPECODE
   ,PRODUCTPRICETYPENAME
   ,PRICE
   ,OPENPOINT
   ,a.PRODUCTID
   ,PRODUCTMAINTYPENAME
   ,FirstMainTypeName
   ,PRODUCTNAME
   ,MARKETPRICE
   ,IMAGEFILEPATH
   ,CREATEDATE
   ,PRODUCTMAINTYPEID 
   ,UPBUILDCOURSEID
   ,INTRODUCTION
   ,DEMOURL
   ,Object
   ,OUTLINE
   ,ValidPeriod
   ,(to_char(ValidPeriod)|| ValidPeriodTypeName) as ValidPeriodLength
   ,Period
   ,VALIDPERIODTYPENAME
   ,TeacherName
   ,SpeakerTeacher
   ,Source
   ,Score
   ,Counts
from {0} a
inner join LMS_PRODUCTPRICE b on a.PRODUCTID=b.PRODUCTID
where b.PRODUCTPRICEID=:v_ProductPriceID",TerminalType);
            // The query looks up one price row by its PRODUCTPRICEID, together with the product
            // columns from the source selected for the terminal type.
            OracleParameterCollection parameters = new OracleParameterCollection();
            /*添加参数*/
            parameters.Add(new OracleParameter("v_ProductPriceID", productPriceID)); /*商品价格ID*/
            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable myDataTable = myHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            myHelper.CloseDb();
            return myDataTable;
        }

        /// <summary>
        /// 获取商品根据ID(按专业版块)
        /// </summary>
        /// <param name="productPriceID"></param>
        /// <param name="productMainTypeID"></param>
        /// <param name="TerminalType"></param>
        /// <returns></returns>
        public DataTable VEGetProductByID(int productPriceID, int productMainTypeID, string TerminalType)
        {
            // Same columns as GetProductByID plus the cooperator name. The left joins keep the
            // product row even when no built course or cooperator matches, and CooperatorName is
            // then null.
            strSQL = EC_ProductMainTypeDataAccess.SelectViewByTerminalTypeCode(@"
select 
     b.PRODUCTPRICEID
   ,PRICEWAYCODE
   ,PRODUCTPRICETYPECODE
   ,PRODUCTPRICETYPENAME
   ,PRICE
   ,OPENPOINT
   ,a.PRODUCTID
   ,PRODUCTMAINTYPENAME
   ,FirstMainTypeName
   ,PRODUCTNAME
   ,MARKETPRICE
   ,IMAGEFILEPATH
   ,CREATEDATE
   ,PRODUCTMAINTYPEID 
   ,a.UPBUILDCOURSEID
   ,INTRODUCTION
   ,DEMOURL
   ,Object
   ,OUTLINE
   ,ValidPeriod
   ,(to_char(ValidPeriod)|| ValidPeriodTypeName) as ValidPeriodLength
   ,Period
   ,VALIDPERIODTYPENAME
   ,TeacherName
   ,SpeakerTeacher
   ,Source
   ,Score
   ,Counts
   ,e.CooperatorName
from {0} a
inner join LMS_PRODUCTPRICE b on a.PRODUCTID=b.PRODUCTID
left join jw_course_upbuildcou c on c.upbuildcourseid=a.UPBUILDCOURSEID
left join ve_course_cooperator d on d.UPBUILDCOURSEID=c.upbuildcourseid
left join ve_cooperator e on e.CooperatorCode=d.cooperatorcode
where b.PRODUCTPRICEID=:v_ProductPriceID and a.productMainTypeID=:v_productMainTypeID",TerminalType);
            OracleParameterCollection parameters = new OracleParameterCollection();
            /*添加参数*/
            parameters.Add(new OracleParameter("v_ProductPriceID", productPriceID)); /*商品价格ID*/
            // The main-type id narrows the match, so a price id whose product sits under a
            // different main type returns no rows.
            parameters.Add(new OracleParameter("v_productMainTypeID", productMainTypeID)); /*专业ID*/
            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable myDataTable = myHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            myHelper.CloseDb();
            return myDataTable;
        }

        /// <summary>
        /// 获取最新课程
        /// <param>universityCode院校代码 top 读取前多少</param>
        /// </summary>
        public DataTable getNewProductlist(string universityCode, int top, string TerminalType)
        {
            // The inner query sorts the university's active products newest first. The outer
            // rownum filter then keeps the first top rows. Applying rownum outside the sort is
            // what makes these the newest rows rather than arbitrary ones.
            strSQL = EC_ProductMainTypeDataAccess.SelectViewByTerminalTypeCode(@"select *
from
(
   select  
    b.PRODUCTPRICEID
   , a.PRODUCTID
   ,PRODUCTNAME
   ,NVL(MARKETPRICE,0) as MARKETPRICE
   ,IMAGEFILEPATH
   ,a.CREATEDATE
   ,PRICEWAYCODE
   ,PRODUCTPRICETYPECODE
   ,PRODUCTPRICETYPENAME
   ,PRICE
   ,OPENPOINT,PRODUCTMAINTYPEID
   ,FirstMainTypeName
   ,ProductMainTypeName
   ,UpBuildCourseID
   ,Period
   ,Introduction
   ,SpeakerTeacher
   ,Source
   ,Score
   ,Counts
from {0} a
inner join LMS_PRODUCTPRICE b on a.PRODUCTID=b.PRODUCTID
inner join ec_Product_University c on c.PRODUCTID=a.PRODUCTID
where a.Status=1 and c.UniversityCode=:v_universityCode
order by a.createdate desc
) result
where  rownum<=:v_top ",TerminalType);
            // Both values are bound by name, and the top value sets the rownum limit.
            OracleParameterCollection parameters = new OracleParameterCollection();
            /*添加参数*/
            parameters.Add(new OracleParameter("v_top", top));
            parameters.Add(new OracleParameter("v_universityCode", universityCode));
            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable myDataTable = myHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            myHelper.CloseDb();
            return myDataTable;
        }

        /// <summary>
        /// 获取精选课程
        /// <param>universityCode院校代码 CourseIDs 多个课程编号用逗号隔开 top 读取前多少</param>
        /// </summary>
        public DataTable getSelProductlist(string universityCode, int top, string CourseIDs, string TerminalType)
        {
            // The collection is created before the SQL is built because AddCourseIDParameters,
            // called while building the string, adds the course-id parameters to it.
            OracleParameterCollection parameters = new OracleParameterCollection();
            // The bb subquery counts order-detail rows for each price id and uses that count as
            // the measure of popularity. Products that have never been ordered drop out because of
            // the inner join. Results are ordered by that count before the top limit is applied.
            strSQL = EC_ProductMainTypeDataAccess.SelectViewByTerminalTypeCode(@"select * from (select 
    bb.PRODUCTPRICEID
   , a.PRODUCTID
   ,PRODUCTNAME
   ,NVL(MARKETPRICE,0) as MARKETPRICE
   ,IMAGEFILEPATH
   ,a.CREATEDATE
   ,PRICEWAYCODE
   ,PRODUCTPRICETYPECODE
   ,PRODUCTPRICETYPENAME
   ,PRICE
   ,OPENPOINT,PRODUCTMAINTYPEID
   ,FirstMainTypeName
   ,ProductMainTypeName
   ,UpBuildCourseID
   ,Period
   ,Introduction
   ,SpeakerTeacher
   ,Source
   ,Score
   ,Counts
from {0} a
inner join 
(
  select a.productID,a.PRODUCTPRICEID,count(*) as nums 
from LMS_PRODUCTPRICE a inner join  ec_PurchaseOrderDetail b on a.PRODUCTPRICEID=b.PRODUCTPRICEID
group by a.productID,a.PRODUCTPRICEID
order by count(*) desc
) bb on a.PRODUCTID=bb.PRODUCTID
inner join LMS_PRODUCTPRICE b on bb.PRODUCTPRICEID=b.PRODUCTPRICEID
inner join ec_Product_University c on c.PRODUCTID=a.PRODUCTID
where a.Status=1 and c.UniversityCode=:v_universityCode ", TerminalType)

 + (
 string.IsNullOrEmpty(CourseIDs) ? "" : string.Format(" and UpbuildCourseID in({0}) ", AddCourseIDParameters(parameters, CourseIDs)))
 + " order by bb.nums desc) result where rownum<=:v_top";

            /*添加参数*/
            parameters.Add(new OracleParameter("v_top", top));
            // When CourseIDs is non-empty, the collection already holds v_CourseID0 and the
            // following ids from the string building above. Here v_top and v_universityCode are
            // added after them.
            parameters.Add(new OracleParameter("v_universityCode", universityCode));
            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable myDataTable = myHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            myHelper.CloseDb();
            return myDataTable;
        }

        /// <summary>
        /// 为逗号分隔的课程编号逐个添加参数，返回参数占位符列表
        /// </summary>
        private static string AddCourseIDParameters(OracleParameterCollection parameters, string courseIDs)
        {
            // Each comma-separated piece becomes its own bound parameter, so the IN-list never
            // contains the caller's text directly. The caller skips this method when the string is
            // null or empty.
            string[] ids = courseIDs.Split(',');
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < ids.Length; i++)
            {
                string name = "v_CourseID" + i;
                // Pieces are trimmed before binding. For example, "12, 34" binds v_CourseID0="12"
                // and v_CourseID1="34".
                parameters.Add(new OracleParameter(name, ids[i].Trim()));
                if (names.Length > 0)
                    names.Append(',');
                // A colon is put in front of each name and commas go between names, building the
                // placeholder text that is placed inside in(...).
                names.Append(':').Append(name);
            }
            // For the example above this returns ":v_CourseID0,:v_CourseID1".
            return names.ToString();
        }

        /// <summary>
        /// 获取院校getHostSelProductlist的精选课程列表
        /// <param>ChannelID  高教院校ID top 读取前多少</param>
        /// </summary>
        public DataTable GetHostSelProductlist(int ChannelID, int top)
        {
            // Products are reached through a chain: the channel's main types, then their child
            // main types, then the products assigned to those child types. Results are ranked by
            // purchase count from the bb subquery. DISTINCT removes duplicates produced by the
            // joins. Unlike the methods above, this one always reads LMS_PRODUCTCOURSE.
            strSQL = @"
                select * from (
                select distinct
                    bb.PRODUCTPRICEID
                   , a.PRODUCTID
                   ,PRODUCTNAME
                   ,NVL(MARKETPRICE,0) as MARKETPRICE
                   ,IMAGEFILEPATH
                   ,CREATEDATE
                   ,PRICEWAYCODE
                   ,PRODUCTPRICETYPECODE
                   ,PRODUCTPRICETYPENAME
                   ,PRICE
                   ,OPENPOINT,PRODUCTMAINTYPEID
                   ,FirstMainTypeName
                   ,ProductMainTypeName
                   ,UpBuildCourseID
                   ,Period
                   ,Introduction
                   ,SpeakerTeacher
                   ,Source
                   ,Score
                   ,Counts
                   ,bb.nums
                from LMS_PRODUCTCOURSE a
                inner join 
                (
                  select a.productID,a.PRODUCTPRICEID,count(*) as nums 
                from LMS_PRODUCTPRICE a inner join  ec_PurchaseOrderDetail b on a.PRODUCTPRICEID=b.PRODUCTPRICEID
                group by a.productID,a.PRODUCTPRICEID
                order by count(*) desc
                ) bb on a.PRODUCTID=bb.PRODUCTID
                inner join LMS_PRODUCTPRICE b on bb.PRODUCTPRICEID=b.PRODUCTPRICEID
                where a.Status=1 and a.PRODUCTID in(
                    select PRODUCTID from ec_product_productMaintype 
                    where PRODUCTMAINTYPEID in(
                        select PRODUCTMAINTYPEID from EC_PRODUCTMAINTYPE
                        where ParentProductMainTypeID in (select PRODUCTMAINTYPEID from EC_CHANNEL_PRODUCTMAINTYPE where ChannelID =:v_ChannelID)
                    ) 
                )
                order by bb.nums desc
                ) result where rownum<=:v_top";

            // The channel id and the row limit are the only bound values.
            OracleParameterCollection parameters = new OracleParameterCollection();
            /*添加参数*/
            parameters.Add(new OracleParameter("v_ChannelID", ChannelID));
            parameters.Add(new OracleParameter("v_top", top));
            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable myDataTable = myHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            myHelper.CloseDb();
            return myDataTable;
        }

        /// <summary>
        /// 根据课程ID列表获取商品信息 用作微信主页推荐
        /// <param>courseIDs课程ID列表</param>
        /// </summary>
        public DataTable getProductByCourseIDs(int[] courseIDs, string TerminalType)
        {
            // For each product, bb keeps only the highest PRODUCTPRICEID, so each product
            // contributes one price row. The :v_CouserIDs marker is not bound as a parameter; it
            // is replaced as text below.
            strSQL = EC_ProductMainTypeDataAccess.SelectViewByTerminalTypeCode(@"select 
    b.PRODUCTPRICEID
   , a.PRODUCTID
   ,PRODUCTNAME
   ,NVL(MARKETPRICE,0) as MARKETPRICE
   ,IMAGEFILEPATH
   ,a.CREATEDATE
   ,PRICEWAYCODE
   ,PRODUCTPRICETYPECODE
   ,PRODUCTPRICETYPENAME
   ,PRICE
   ,OPENPOINT,PRODUCTMAINTYPEID
   ,FirstMainTypeName
   ,ProductMainTypeName
   ,c.UpBuildCourseID
   ,Period
   ,Introduction
   ,SpeakerTeacher
   ,Source
   ,Score
   ,Counts
from {0} a
inner join 
(
  select max(PRODUCTPRICEID) as PRODUCTPRICEID,PRODUCTID
  from LMS_PRODUCTPRICE
  group by PRODUCTID
) bb on a.PRODUCTID=bb.PRODUCTID
inner join LMS_PRODUCTPRICE b on bb.PRODUCTPRICEID=b.PRODUCTPRICEID
inner join ec_Product_Course c on c.PRODUCTID=a.PRODUCTID
where c.UPBUILDCOURSEID in (:v_CouserIDs)",TerminalType);//课程ID列表
            OracleParameterCollection parameters = new OracleParameterCollection();
            StringBuilder sbCourseIDs = new StringBuilder();
            // Builds a comma-separated text of the ids. For example, {3,7} first gives "3,7," and
            // then, once the trailing comma is removed, "3,7".
            foreach (int i in courseIDs)
            {
                sbCourseIDs.AppendFormat("{0},", i);
            }
            // The trailing comma is removed only when at least one id was written.
            if (sbCourseIDs.Length > 0)
                sbCourseIDs.Remove(sbCourseIDs.Length - 1, 1);
            // The id text takes the place of the marker, so the statement becomes "in (3,7)" for
            // the example above.
            strSQL = strSQL.Replace(":v_CouserIDs", sbCourseIDs.ToString());
            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn);
            // The null is cast so the overload that takes a parameter collection is chosen. The
            // statement has no bound parameters.
            DataTable myDataTable = myHelper.ExecuteDataTable(CommandType.Text, strSQL, (OracleParameterCollection)null);
            myHelper.CloseDb();
            return myDataTable;
        }



        /// <summary>
        /// 根据商品的专业ID获取该专业最新的ProductPriceId
        /// </summary>
        /// <param name="ProductMainTypeID"></param>
        /// <param name="topCount"></param>
        /// <returns></returns>
        public DataTable getProductListByMainTypeID(int ProductMainTypeID, int topCount, string order, string TerminalType)
        {
            // Lists the active products whose main type is a child of the given main type.
            // Caller-supplied ordering is used only when IsSafeOrderClause accepts it; otherwise,
            // and also when it is empty, the list is sorted by PRODUCTPRICEID descending.
            strSQL = EC_ProductMainTypeDataAccess.SelectViewByTerminalTypeCode(@"select   
     b.PRODUCTPRICEID
   ,PRICEWAYCODE
   ,PRODUCTPRICETYPECODE
   ,PRODUCTPRICETYPENAME
   ,PRICE
   ,OPENPOINT
   , a.*
   ,(to_char(ValidPeriod)|| ValidPeriodTypeName) as ValidPeriodLength
from {0} a 
     inner join LMS_PRODUCTPRICE b on a.productID=b.PRODUCTID 
where a.Status=1 
and a.PRODUCTMAINTYPEID in (select ProductMainTypeID from EC_PRODUCTMAINTYPE where ParentProductMainTypeID=:ProductMainTypeID)",TerminalType)
+ (string.IsNullOrEmpty(order) || !IsSafeOrderClause(order) ? " order by PRODUCTPRICEID desc " : " order by " + order);
            // A topCount of 0 or less leaves the list unlimited.
            if (topCount > 0)
            {
                // The sorted statement is wrapped, so with topCount 5 the outer query keeps the
                // first 5 sorted rows. The count is written into the text as an integer.
                strSQL = string.Format(@"select * from ( {0} ) result where rownum<={1}", strSQL, topCount);
            }

            OracleParameterCollection parameters = new OracleParameterCollection();
            // Only the main-type id is bound. It is named without the v_ prefix to match
            // :ProductMainTypeID.
            parameters.Add(new OracleParameter("ProductMainTypeID", ProductMainTypeID));
            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable myDataTable = myHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            myHelper.CloseDb();
            return myDataTable;
        }

        /// <summary>
        /// 排序子句只允许字段名、逗号、点和空格
        /// </summary>
        private static bool IsSafeOrderClause(string order)
        {
            // Allows only letters, digits, underscore, comma, dot and space. "PRICE desc,
            // CREATEDATE" passes, while any other character, such as ';' or '(', makes the method
            // return false. Because char.IsLetterOrDigit is used, letters from any script are
            // accepted.
            foreach (char ch in order)
            {
                if (!(char.IsLetterOrDigit(ch) || ch == '_' || ch == ',' || ch == '.' || ch == ' '))
                    return false;
            }
            // Empty text would return true, but the caller has already sent empty text to the
            // default ordering.
            return true;
        }


        /// <summary>
        /// 读取推荐课程
        /// </summary>
        /// <param name="universitycodes">院校代码</param>
        /// <returns></returns>
        public DataTable getProductListRecommended(string universitycodes)
        {
            // Returns at most 8 products for the university, filtered by product-type code and
            // newest OPERATEDATE first. The max() subquery gives each product a single main-type
            // id. Multiple price or image rows can still repeat a product within those 8.
            strSQL = @"select * from (select b.productid,n.price,b.productname,f.productmaintypeid,r.FILEPATH,n.PRODUCTPRICEID from
 ec_Product_University a 
inner join ec_Product b on a.productid=b.productid  
inner join (select max(productmaintypeid)  as  productmaintypeid,productid From  ec_product_productmaintype group by productid) f on f.productid=a.productid
inner join ec_Product_Price n on n.PRODUCTID=b.PRODUCTID
inner join ec_ProductImage r on r.PRODUCTID=n.PRODUCTID
inner join ec_Product_ProductType c on c.productid=b.productid 
inner join ec_ProductType d on c.producttypeid=d.producttypeid  and d.producttypecode='002'
where  a.universitycode=:v_universitycodes order by c.OPERATEDATE desc) result where rownum   <=   8";


            OracleParameterCollection parameters = new OracleParameterCollection();
            /*添加参数*/
            parameters.Add(new OracleParameter("v_universitycodes", universitycodes));

            // The single university code is bound by name.
            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn); DataTable myDataTable = myHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            myHelper.CloseDb();
            return myDataTable;
        }

        #region 获取分中心域名
        private static ILog logger = LogManager.GetLogger(typeof(ProductDataAccess));

        /// <summary>
        /// 获取分站域名
        /// </summary>
        /// <param name="iproductid">商品ID</param>
        /// <param name="iProductMainTypeID">商品首法必修ProductMainTypeID</param>
        /// <returns></returns>
        public string GetUniversityDomainByProductID(int iproductid,int iProductMainTypeID)
        {
            // Finds the channel whose main type is the parent of the product's main type, with
            // both the product and the main type fixed by parameters. The value returned is
            // channelid.
            strSQL = @"select channelid from EC_Channel_PRODUCTMAINTYPE a
join EC_PRODUCTMAINTYPE b on a.productmaintypeid=b.PARENTPRODUCTMAINTYPEID
join ec_product_productmaintype c on b.productmaintypeid=c.productmaintypeid and c.productmaintypeid=:V_productmaintypeid and c.productid=:V_PRODUCTID";

            OracleParameterCollection parameters = new OracleParameterCollection();
            /*添加参数*/
            parameters.Add("V_PRODUCTID", OracleType.Number).Value = iproductid; /*商品PRODUCTID*/
            parameters.Add("V_productmaintypeid", OracleType.Number).Value = iProductMainTypeID; /*商品ProductMainTypeID*/
            // ExecuteScalar yields a single value, taken from the first column of the first row.
            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn); object val= myHelper.ExecuteScalar(CommandType.Text, strSQL, parameters);
            myHelper.CloseDb();
            // A null scalar result becomes the empty string, so callers never receive null.
            if (val != null)
            {
                return val.ToString();              }
            else
            {
               return "";
            }
        }
        /// <summary>
        /// 获取分站域名
        /// </summary>
        /// <param name="iProductPriceID">商品PRODUCTPRICEID</param>
        /// <param name="iProductMainTypeID">商品首法必修ProductMainTypeID</param>
        /// <returns></returns>
        public string GetUniversityDomainByProductPriceID(int iProductPriceID, int iProductMainTypeID)
        {
            // The same chain as the method above, except the product is reached from its
            // PRODUCTPRICEID through ec_Product_Price.
            strSQL = @"select channelid from EC_Channel_PRODUCTMAINTYPE a
join EC_PRODUCTMAINTYPE b on a.productmaintypeid=b.PARENTPRODUCTMAINTYPEID
join ec_product_productmaintype c on b.productmaintypeid=c.productmaintypeid and c.productmaintypeid=:V_productmaintypeid
join ec_Product_Price e on e.productid=c.productid and e.productpriceid=:V_PRODUCTPRICEID";

            OracleParameterCollection parameters = new OracleParameterCollection();
            /*添加参数*/
            parameters.Add("V_PRODUCTPRICEID", OracleType.Number).Value = iProductPriceID; /*商品PRODUCTPRICEID*/
            parameters.Add("V_productmaintypeid", OracleType.Number).Value = iProductMainTypeID; /*商品ProductMainTypeID*/
            // The price id and the main-type id are both bound as Number.
            OracleHelper myHelper = new OracleHelper(ConnectionString.OracleConn); object val = myHelper.ExecuteScalar(CommandType.Text, strSQL, parameters);
            myHelper.CloseDb();
            // As above, a null scalar result becomes the empty string.
            if (val != null)
            {
                return val.ToString();
            }
            else
            {
                return "";
            }
        }
        #endregion

        #endregion

    }
}
