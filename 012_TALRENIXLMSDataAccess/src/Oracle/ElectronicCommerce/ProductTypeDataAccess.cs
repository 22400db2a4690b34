/*
 * Queries Oracle for the product catalog and for a user's course purchases. It builds product
 * lists by type and university or by channel, capped at a row count, and counts unpaid orders. It
 * also lists purchased and expired courses, inserts a study record with a computed end time, and
 * counts valid courses or running study records. Each method makes its own parameter collection
 * and OracleHelper on the shared connection string, runs one statement and closes the helper. Rows
 * that InsertProductStudyTime adds to ec_product_Study_Course are what the purchase, expiry and
 * validity queries read to decide whether study time remains.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;
using System.Data;
using System.Data.OleDb;
using TALRENIX.LMS.DataAccess.Oracle;

namespace TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce
{
    public class ProductTypeDataAccess
    {
        public System.Data.DataTable GetProductListbyUniversityCodeandType(string UniversityCode, string ProductTypeCode, int top)
        {
            // Delegates with no course filter and terminal type "0".
            return GetProductListbyUniversityCodeandType(UniversityCode, ProductTypeCode, top, "", "0");
        }
        public System.Data.DataTable GetProductListbyUniversityCodeandType(string UniversityCode, string ProductTypeCode, int top, string CourseIDs, string TerminalType)
        {
            List<string> courseIdList = new List<string>();
            StringBuilder courseIdParameters = new StringBuilder();
            if (!string.IsNullOrEmpty(CourseIDs))
            {
                // CourseIDs is a comma-separated list whose items may be wrapped in single quotes
                // and spaces.
                foreach (string courseId in CourseIDs.Split(','))
                {
                    // The order of the trims matters: spaces, then quotes, then spaces again, so "
                    // ' 12 ' " becomes "12". Items that end up empty, as between ",,", are
                    // skipped.
                    string trimmedCourseId = courseId.Trim().Trim('\'').Trim();
                    if (trimmedCourseId.Length > 0)
                    {
                        if (courseIdList.Count > 0) courseIdParameters.Append(",");
                        // The placeholder suffix is the list count before Add, so it equals the
                        // item's index in courseIdList. For "'12', 15" this gives
                        // ":v_courseId0,:v_courseId1", and those names are bound to "12" and "15"
                        // below.
                        courseIdParameters.Append(":v_courseId" + courseIdList.Count);
                        courseIdList.Add(trimmedCourseId);
                    }
                }
            }

            // The template has {0} in place of its source table and goes with TerminalType to
            // SelectViewByTerminalTypeCode, whose result starts the statement. The bb subquery
            // takes the highest PRODUCTPRICEID per product, so each product joins a single price
            // row. Temp keeps only products of the requested type and supplies DISPLAYORDER. The
            // course filter is appended only when CourseIDs is non-empty. Ordering happens inside
            // the inner select and rownum is applied outside it, because Oracle numbers rows
            // before an ORDER BY at the same level. This way top=5 returns the first five by
            // DISPLAYORDER.
            string sql = EC_ProductMainTypeDataAccess.SelectViewByTerminalTypeCode(@"select * from (select 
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
   ,a.CREATEDATE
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
inner join 
(
  select max(PRODUCTPRICEID) as PRODUCTPRICEID,PRODUCTID
  from LMS_PRODUCTPRICE
  group by PRODUCTID
) bb on a.PRODUCTID=bb.PRODUCTID
inner join LMS_PRODUCTPRICE b on bb.PRODUCTPRICEID=b.PRODUCTPRICEID
inner join 
(
   select PRODUCTID,DISPLAYORDER from ec_Product_ProductType aa
                inner join ec_ProductType cc on aa.PRODUCTTYPEID=cc.PRODUCTTYPEID
                where cc.PRODUCTTYPECODE=:ProductTypeCode
 ) Temp on temp.PRODUCTID=a.PRODUCTID
inner join ec_Product_University c on c.PRODUCTID=a.PRODUCTID
where a.Status=1 and c.UniversityCode=:v_universityCode"
                , TerminalType)
         + (string.IsNullOrEmpty(CourseIDs) ? "" : string.Format(" and UpbuildCourseId in({0}) ", courseIdParameters.ToString())) +

                " order by DISPLAYORDER) result where rownum<=:v_top";

            OracleParameterCollection paraSql = new OracleParameterCollection();
            paraSql.Add("ProductTypeCode", OracleType.VarChar).Value = ProductTypeCode;
            paraSql.Add("v_universityCode", OracleType.VarChar).Value = UniversityCode;
            paraSql.Add("v_top", OracleType.VarChar).Value = top;
            // Binds one parameter per collected course ID, with names that match the placeholders
            // built above.
            for (int i = 0; i < courseIdList.Count; i++)
            {
                paraSql.Add("v_courseId" + i, OracleType.VarChar).Value = courseIdList[i];
            }

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable table = helper.ExecuteDataTable(CommandType.Text, sql, paraSql);

            helper.CloseDb();
            return table;
        }

        public System.Data.DataTable GetRecommendProductListByChannel(int channelID, string ProductTypeCode, int top)
        {
            // Channel products are those whose main type is a direct child (b) of a main type (a)
            // mapped to the channel in ec_Channel_ProductMainType, limited to the requested
            // product type code. The same inner-order-then-rownum nesting limits the result to the
            // first top rows by DISPLAYORDER.
            string sql = @"select * from (select 
                       d.PRODUCTPRICEID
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
                       ,a.CREATEDATE
                       ,a.PRODUCTMAINTYPEID 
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
                   from LMS_PRODUCTCOURSE a 
                  join ec_Product_ProductType b on a.productid=b.productid
                  join ec_ProductType c on b.producttypeid=c.producttypeid and c.producttypecode=:ProductTypeCode
                  join 
                  (
                   select b.PRODUCTMAINTYPEID From EC_PRODUCTMAINTYPE a
                   join EC_PRODUCTMAINTYPE b on a.productmaintypeid=b.parentproductmaintypeid 
                   join ec_Channel_ProductMainType c on  c.productmaintypeid=a.productmaintypeid and channelid=:V_ChannelID
                  )
                   c on a.productmaintypeid=c.productmaintypeid
                   inner join LMS_PRODUCTPRICE d on a.PRODUCTID=d.productid
                   order by DISPLAYORDER) result where rownum<=:v_top";

            OracleParameterCollection paraSql = new OracleParameterCollection();
            paraSql.Add("ProductTypeCode", OracleType.VarChar).Value = ProductTypeCode;
            // Unlike the catalog query, the channel is an int bound as a Number.
            paraSql.Add("V_ChannelID", OracleType.Number).Value = channelID;
            paraSql.Add("v_top", OracleType.VarChar).Value = top;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable table = helper.ExecuteDataTable(CommandType.Text, sql, paraSql);

            helper.CloseDb();
            return table;
        }

        /// <summary>
        /// 获取用户未支付订单数
        /// </summary>
        /// <param name="OpenStuNo">用户编号</param>
        /// <returns>未支付订单数</returns>
        public string GetNotPayOrders(string OpenStuNo)
        {
            OracleParameterCollection paras = new OracleParameterCollection();
            paras.Add("p_OpenStuNO", OracleType.VarChar).Value = OpenStuNo;
            string sql = "SELECT count(PURCHASEORDERID) FROM EC_PURCHASEORDER ";
            // Counts the user's orders with STATUS 1 whose lastdate is still after the database's
            // current time.
            sql += " WHERE STATUS = 1 and  OPENSTUNO=:p_OpenStuNO and lastdate>sysdate";

            // using disposes the helper after the scalar is read, so no explicit CloseDb is needed
            // here.
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                // count without GROUP BY always yields one row, so the scalar is present and
                // becomes a string such as "0" or "3".
                return helper.ExecuteScalar(CommandType.Text, sql, paras).ToString();
            }
        }
        /// <summary>
        /// 获取用户的已购产品列表
        /// </summary>
        /// <param name="OpenStuNo">用户编号</param>
        /// <returns>用户已购产品表</returns>
        public DataTable getUserCourseFromOrders(string OpenStuNo)
        {
            OracleParameterCollection paras = new OracleParameterCollection();
            paras.Add("p_OpenStuNO", OracleType.VarChar).Value = OpenStuNo;
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);

            // Lists courses from the user's status-2 orders of status-1 products, with course name
            // and validity period. The left join picks the study record for the same order detail
            // and user. A row stays when there is no such record yet or its end time is still
            // ahead. CourseIDAndTime joins the course ID, '/', and the formatted start time, or 0
            // when study never started, e.g. "15/0".
            string upsql = @"
select c.ProductName,d.ProductID,d.UPBUILDCOURSEID,e.Name,e.ValidPeriod,f.ValidPeriodTypeName,g.StartStudyTime,g.EndStudyTime,d.UPBUILDCOURSEID || '/' || nvl(to_char(g.StartStudyTime,'yyyy-mm-dd hh24:mi:ss'),0) as CourseIDAndTime from EC_PURCHASEORDER a 
join EC_PURCHASEORDERDETAIL b  on a.purchaseorderid=b.purchaseorderid and a.status=2
join ec_Product c on c.PRODUCTID=b.productid and c.status=1
join ec_Product_Course d on d.productid=c.productid
join jw_UpbuildCourse e on e.UPBUILDCOURSEID= d.UPBUILDCOURSEID
join dic_ValidPeriodType f on f.ValidPeriodTypeCode=e.ValidPeriodTypeCode
left join ec_product_Study_Course g on g.UPBUILDCOURSEID=d.UPBUILDCOURSEID and g.purchaseorderdetailid=b.purchaseorderdetailid and g.openstuno=:p_OpenStuNO
where a.openstuno=:p_OpenStuNO and (g.EndStudyTime is null or  sysdate<g.EndStudyTime)";
            DataTable dt = null;
            try
            {
                dt = helper.ExecuteDataTable(CommandType.Text, upsql, paras);
            }
            finally {
                helper.CloseDb();
            }
            return dt;
        }

        /// <summary>
        /// 获取用户过期的产品列表
        /// </summary>
        /// <param name="OpenStuNo">用户编号</param>
        /// <returns>用户已过期产品列表</returns>
        public DataTable getUserInvalidCourse(string OpenStuNo)
        {
            OracleParameterCollection paras = new OracleParameterCollection();
            paras.Add("p_OpenStuNO", OracleType.VarChar).Value = OpenStuNo;
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);  
 
            // Returns one row per status-1 product linked to each of the user's study records
            // whose EndStudyTime has already passed.
            string upsql = @"
select c.productname,a.StartStudyTIme,a.EndStudyTime from ec_product_Study_Course a
join ec_Product_Course d on a.UPBUILDCOURSEID=d.UPBUILDCOURSEID
join ec_Product c on c.PRODUCTID=d.productid and c.status=1
where a.openstuno=:p_OpenStuNO and  sysdate>a.EndStudyTime";
            DataTable dt = null;
            try {
                dt = helper.ExecuteDataTable(CommandType.Text, upsql, paras);
            }
            finally {
                helper.CloseDb();
            }
            return dt;
        }
        /// <summary>
        /// 插入用户产品信息
        /// </summary>
        /// <param name="OpenStuNo">用户编号</param>
        /// <param name="CourseId">产品编号</param>
        public void InsertProductStudyTime(string OpenStuNo,string CourseId)
        {
            OracleParameterCollection paras = new OracleParameterCollection();
            paras.Add("p_OpenStuNO", OracleType.VarChar).Value = OpenStuNo;
            paras.Add("p_CourseId", OracleType.VarChar).Value = CourseId;
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn); 
           
            // Inserts one row per ec_Product_Course row with this course ID, and none if the
            // course has none. The ID comes from the sequence and the start time is now. The end
            // time depends on the course's validity type: code 01 adds VALIDPERIOD days, 02 adds
            // VALIDPERIOD months, and 03 adds 12*VALIDPERIOD months. For example, type 02 with
            // VALIDPERIOD 6 ends six months from now. Any other code leaves the end time null
            // because the CASE has no ELSE.
            string sql = @"
insert into ec_product_Study_Course(ProductStudyCourseid,OpenStuNo,UpbuildCourseID,StartStudyTIme,EndStudyTime,Productid)
select ec_product_Study_Course_S.NextVal,:p_OpenStuNO,:p_CourseId,sysdate, case when c.validperiodtypecode=01 then sysdate+b.VALIDPERIOD  when c.validperiodtypecode=02 then ADD_MONTHS(sysdate,b.VALIDPERIOD) when c.validperiodtypecode=03 then ADD_MONTHS(sysdate,12*b.VALIDPERIOD) end endtime,a.productid from ec_Product_Course a
join  jw_UpbuildCourse b on a.UPBUILDCOURSEID =b.UPBUILDCOURSEID
join  dic_ValidPeriodType c on b.VALIDPERIODTYPECODE=c.VALIDPERIODTYPECODE
where a.Upbuildcourseid=:p_CourseId";
            try {
                helper.ExecuteNonQuery(CommandType.Text,sql,paras);
            }
            finally{
                helper.CloseDb();
            }
        }
        /// <summary>
        /// 根据产品编号和用户编号判断产品是否可用
        /// </summary>
        /// <param name="OpenStuNo">用户编号</param>
        /// <param name="CourseId">产品编号</param>
        /// <returns>可用记录数</returns>
        public int Product_IsValidCourse(string OpenStuNo,string CourseId) 
        {
            int re = 0;
            OracleParameterCollection paras = new OracleParameterCollection();
            paras.Add("p_OpenStuNO", OracleType.VarChar).Value = OpenStuNo;
            paras.Add("p_CourseId", OracleType.VarChar).Value = CourseId;
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);  
            // Counts the purchased-course rows for this user and course whose study record is
            // either absent or not yet expired. Here the study record is matched by course and
            // user only, not by order detail, and a positive count means the course is still
            // usable.
            string sql = @"
select count(d.UPBUILDCOURSEID) from EC_PURCHASEORDER a 
join EC_PURCHASEORDERDETAIL b  on a.purchaseorderid=b.purchaseorderid and a.status=2
join ec_Product c on c.PRODUCTID=b.productid and c.status=1
join ec_Product_Course d on d.productid=c.productid
join jw_UpbuildCourse e on e.UPBUILDCOURSEID= d.UPBUILDCOURSEID
join dic_ValidPeriodType f on f.ValidPeriodTypeCode=e.ValidPeriodTypeCode
left join ec_product_Study_Course g on g.UPBUILDCOURSEID=d.UPBUILDCOURSEID and g.openstuno=:p_OpenStuNO
where a.openstuno=:p_OpenStuNO and d.upbuildcourseid=:p_CourseId and  (g.EndStudyTime is null or sysdate<g.EndStudyTime)";
            try { 
               // The scalar goes through ToString and Convert.ToInt32 to become the count returned
               // to the caller.
               re=Convert.ToInt32(helper.ExecuteScalar(CommandType.Text,sql,paras).ToString());
            }
            finally {
                helper.CloseDb();
            }
            return re;
        }
        /// <summary>
        /// 判断资格证产品是否可以购买
        /// </summary>
        /// <param name="OpenStuNo"></param>
        /// <param name="productid"></param>
        /// <returns></returns>
        public int Product_IsCanBuy(string OpenStuNo, int productid)
        {
            int re = 0;
            OracleParameterCollection paras = new OracleParameterCollection();
            paras.Add("p_OpenStuNO", OracleType.VarChar).Value = OpenStuNo;
            paras.Add("p_ProductId", OracleType.Number).Value = productid;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            string sql = @"
select count(productstudycourseid) from ec_product_study_course where openstuno=:p_OpenStuNO and productid=:p_ProductId and sysdate<EndStudyTime";
            try
            {
                re = Convert.ToInt32(helper.ExecuteScalar(CommandType.Text, sql, paras).ToString());
            }
            finally
            {
                helper.CloseDb();
            }
            return re;
        }
    }
}
