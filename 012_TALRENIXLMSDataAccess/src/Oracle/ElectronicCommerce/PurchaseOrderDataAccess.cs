/*
 * Oracle data access for shop orders: account balances and deductions, order creation and payment,
 * order and purchase lookups, course study periods, purchase limits and refund requests. Each
 * public method, directly or through a private helper, builds a fresh OracleParameterCollection
 * whose names match the procedure arguments or the :p_ placeholders. It then calls Execute for
 * procedures that answer through output parameters, QueryProcedure for procedures that answer with
 * a cursor, or Query for inline SQL. A few methods call OracleHelper directly. Output values are
 * read from the collection after the call returns. IsSuccess and PopulatePurchaseOrder turn raw
 * values into a flag or an entity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using TALRENIX.LMS.BusinessEntities.ElectronicCommerce;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce
{
    /// <summary>
    /// 订单数据访问层。未支付订单数、已购与过期课程、课程有效与可购判断沿用 ProductTypeDataAccess
    /// 中的查询；订单的生成、扣费、账户与退款由包 PKG_EC_PurchaseOrder 中的存储过程完成
    /// （参数为 p_ 加参数名，结果集由输出游标 o_Result 返回）。
    /// </summary>
    public class PurchaseOrderDataAccess : ProductTypeDataAccess
    {
        /// <summary>
        /// The trailing dot joins the package to a procedure name, so "PR_EC_DeductFree" becomes
        /// PKG_EC_PurchaseOrder.PR_EC_DeductFree.
        /// </summary>
        private const string Package = "PKG_EC_PurchaseOrder.";

        #region 账户

        /// <summary>
        /// 获取用户的账户余额
        /// </summary>
        public decimal GetStudentAccountMoney(string openStuNo)
        {
            // Both balance readers call the same procedure and differ only in which output they
            // read, so each costs one round trip.
            return GetStudentAccount(openStuNo, "p_AccountMoney");
        }

        /// <summary>
        /// 获取用户的积分余额
        /// </summary>
        public decimal GetStudentAccountPoint(string openStuNo)
        {
            return GetStudentAccount(openStuNo, "p_AccountPoint");
        }

        /// <summary>
        /// Both outputs are declared on every call because the procedure returns both. outputName
        /// picks one of them, and it must be one of the two names added here or the lookup throws.
        /// </summary>
        private static decimal GetStudentAccount(string openStuNo, string outputName)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNo", OracleType.VarChar).Value = openStuNo;
            parameters.Add("p_AccountMoney", OracleType.Number).Direction = ParameterDirection.Output;
            parameters.Add("p_AccountPoint", OracleType.Number).Direction = ParameterDirection.Output;
            Execute("PR_EC_GetStudentAccount", parameters);
            // 没有账户时为 0
            object value = parameters[outputName].Value;
            return value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }

        /// <summary>
        /// 余额扣款
        /// </summary>
        public bool DeductFree(string openStuNo, decimal subtract, string initialIP, string remark, string operatorName)
        {
            // The amount is passed as is and the procedure decides the outcome. Any p_Result other
            // than 1, including NULL, returns false.
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNo", OracleType.VarChar).Value = openStuNo;
            parameters.Add("p_Subtract", OracleType.Number).Value = subtract;
            parameters.Add("p_InitialIP", OracleType.VarChar).Value = initialIP;
            parameters.Add("p_Remark", OracleType.VarChar).Value = remark;
            parameters.Add("p_Operator", OracleType.VarChar).Value = operatorName;
            parameters.Add("p_Result", OracleType.Number).Direction = ParameterDirection.Output;
            Execute("PR_EC_DeductFree", parameters);
            return IsSuccess(parameters["p_Result"].Value);
        }

        #endregion

        #region 订单生成与支付

        /// <summary>
        /// 生成订单：订单基本信息、购物车中每个商品的订单明细以及购物车与订单的对应关系，
        /// 成功后 order.PurchaseOrderID 为新订单编号
        /// </summary>
        public bool AddPurchaseOrder(PurchaseOrder order, Cart cart)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_PurchaseOrderCode", OracleType.VarChar).Value = (object)order.PurchaseOrderCode ?? DBNull.Value;
            parameters.Add("p_TotalOrderPrice", OracleType.Number).Value = order.TotalOrderPrice;
            parameters.Add("p_TotalOpenPoint", OracleType.Number).Value = order.TotalOpenPoint;
            parameters.Add("p_Status", OracleType.Number).Value = order.Status;
            parameters.Add("p_OpenStuNo", OracleType.VarChar).Value = order.OpenStuNo;
            parameters.Add("p_Remark", OracleType.VarChar).Value = order.Remark;
            parameters.Add("p_Telephone", OracleType.VarChar).Value = order.Telephone;
            parameters.Add("p_Email", OracleType.VarChar).Value = order.Email;
            parameters.Add("p_CertificateNo", OracleType.VarChar).Value = order.CertificateNo;
            // DateTime.MinValue marks an unset deadline and is stored as NULL. When reading back,
            // PopulatePurchaseOrder leaves LastDate unset for a NULL value.
            parameters.Add("p_LastDate", OracleType.DateTime).Value = order.LastDate == DateTime.MinValue ? (object)DBNull.Value : order.LastDate;
            // 购物车以 Cart.ConvertToString 的格式传入：商品之间以 | 分隔
            parameters.Add("p_CartProducts", OracleType.VarChar).Value = cart.ConvertToString();
            parameters.Add("p_PurchaseOrderID", OracleType.Number).Direction = ParameterDirection.Output;
            Execute("PR_EC_AddPurchaseOrder", parameters);
            // The new id comes only from the output parameter. If the procedure leaves it NULL,
            // Convert.ToInt32 throws InvalidCastException. The method returns true whenever no
            // exception occurred.
            order.PurchaseOrderID = Convert.ToInt32(parameters["p_PurchaseOrderID"].Value);
            return true;
        }

        /// <summary>
        /// 资源扣取，存储过程结束时提交事务
        /// </summary>
        public bool PayPurchaseOrder(int purchaseOrderID, string initialIP, string operatorName, out string operateMessage)
        {
            // PayPurchaseOrder and ECPayPurchaseOrder both use Pay and differ only in the
            // procedure called.
            return Pay("PR_EC_PayPurchaseOrder", purchaseOrderID, initialIP, operatorName, out operateMessage);
        }

        /// <summary>
        /// 资源扣取（EC），存储过程结束时提交事务
        /// </summary>
        public bool ECPayPurchaseOrder(int purchaseOrderID, string initialIP, string operatorName, out string operateMessage)
        {
            return Pay("PR_EC_ECPayPurchaseOrder", purchaseOrderID, initialIP, operatorName, out operateMessage);
        }

        private static bool Pay(string procedure, int purchaseOrderID, string initialIP, string operatorName, out string operateMessage)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_PurchaseOrderID", OracleType.Number).Value = purchaseOrderID;
            parameters.Add("p_InitialIP", OracleType.VarChar).Value = initialIP;
            parameters.Add("p_Operator", OracleType.VarChar).Value = operatorName;
            parameters.Add("p_Result", OracleType.Number).Direction = ParameterDirection.Output;
            // Output VarChar parameters need a size, so up to 1000 characters of message come
            // back.
            parameters.Add("p_Message", OracleType.VarChar, 1000).Direction = ParameterDirection.Output;
            Execute(procedure, parameters);
            // Convert.ToString turns both null and DBNull into an empty string, so operateMessage
            // is never null.
            operateMessage = Convert.ToString(parameters["p_Message"].Value);
            return IsSuccess(parameters["p_Result"].Value);
        }

        /// <summary>
        /// 更新订单
        /// </summary>
        public void UpdatePurchaseOrder(PurchaseOrder order)
        {
            // Writes the editable columns with plain SQL rather than through the package.
            // PurchaseOrderCode, OpenStuNo and CreateDate are not written, and PurchaseOrderID
            // only selects the row.
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_TotalOrderPrice", OracleType.Number).Value = order.TotalOrderPrice;
            parameters.Add("p_TotalOpenPoint", OracleType.Number).Value = order.TotalOpenPoint;
            parameters.Add("p_Status", OracleType.Number).Value = order.Status;
            parameters.Add("p_Remark", OracleType.VarChar).Value = order.Remark;
            parameters.Add("p_Telephone", OracleType.VarChar).Value = order.Telephone;
            parameters.Add("p_Email", OracleType.VarChar).Value = order.Email;
            parameters.Add("p_CertificateNo", OracleType.VarChar).Value = order.CertificateNo;
            parameters.Add("p_LastDate", OracleType.DateTime).Value = order.LastDate == DateTime.MinValue ? (object)DBNull.Value : order.LastDate;
            parameters.Add("p_PurchaseOrderID", OracleType.Number).Value = order.PurchaseOrderID;
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                // Any count the helper returns is not used, so the caller cannot tell whether a
                // row matched the id.
                helper.ExecuteNonQuery(CommandType.Text, @"update EC_PURCHASEORDER set TotalOrderPrice=:p_TotalOrderPrice,TotalOpenPoint=:p_TotalOpenPoint,Status=:p_Status,
Remark=:p_Remark,Telephone=:p_Telephone,Email=:p_Email,CertificateNo=:p_CertificateNo,LastDate=:p_LastDate where PurchaseOrderID=:p_PurchaseOrderID", parameters);
            }
        }

        #endregion

        #region 订单查询

        /// <summary>
        /// 根据订单号获取订单，没有时为 null
        /// </summary>
        public PurchaseOrder GetPurchaseOrder(int purchaseOrderID)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_PurchaseOrderID", OracleType.Number).Value = purchaseOrderID;
            DataTable table = Query("select * from EC_PURCHASEORDER where PurchaseOrderID=:p_PurchaseOrderID", parameters);
            return table.Rows.Count == 0 ? null : PopulatePurchaseOrder(table.Rows[0]);
        }

        /// <summary>
        /// 根据开课学号和商品获取（最近的）订单，没有时为 null
        /// </summary>
        public PurchaseOrder GetPurchaseOrder(string openStuNo, int productID)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNo", OracleType.VarChar).Value = openStuNo;
            parameters.Add("p_ProductID", OracleType.Number).Value = productID;
            // EXISTS instead of a join keeps one row per order even when several of its details
            // hold the product. CreateDate desc puts the newest order first, and Rows[0] takes it.
            DataTable table = Query(@"select a.* from EC_PURCHASEORDER a
where a.OpenStuNo=:p_OpenStuNo and exists (select 1 from EC_PURCHASEORDERDETAIL b where b.PurchaseOrderID=a.PurchaseOrderID and b.ProductID=:p_ProductID)
order by a.CreateDate desc", parameters);
            return table.Rows.Count == 0 ? null : PopulatePurchaseOrder(table.Rows[0]);
        }

        /// <summary>
        /// 获取订购了某商品价格的订单编号
        /// </summary>
        public DataSet GetPurchaseOrderID(string openStuNo, int productPriceID)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNo", OracleType.VarChar).Value = openStuNo;
            parameters.Add("p_ProductPriceID", OracleType.Number).Value = productPriceID;
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                // The query returns one row per matching detail, newest order first, so the same
                // PurchaseOrderID can appear more than once.
                return helper.ExecuteDataSet(CommandType.Text, @"select a.PurchaseOrderID,b.PurchaseOrderDetailID,a.Status from EC_PURCHASEORDER a
join EC_PURCHASEORDERDETAIL b on a.PurchaseOrderID=b.PurchaseOrderID
where a.OpenStuNo=:p_OpenStuNo and b.ProductPriceID=:p_ProductPriceID order by a.CreateDate desc", parameters);
            }
        }

        /// <summary>
        /// 按开课学号、订购日期和订单号查询订单；只要有效订单时不含已取消（9）和已过付款期限的未付款订单
        /// </summary>
        public List<PurchaseOrder> GetPurchaseOrders(string openStuNo, DateTime begin, DateTime end, string purchaseOrderCode, bool isValidOrder)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNo", OracleType.VarChar).Value = openStuNo;
            // Both bounds are inclusive. An end value at midnight leaves out orders placed later
            // that day.
            parameters.Add("p_Begin", OracleType.DateTime).Value = begin;
            parameters.Add("p_End", OracleType.DateTime).Value = end;
            string sql = "select * from EC_PURCHASEORDER where OpenStuNo=:p_OpenStuNo and CreateDate>=:p_Begin and CreateDate<=:p_End";
            if (!string.IsNullOrEmpty(purchaseOrderCode))
            {
                parameters.Add("p_PurchaseOrderCode", OracleType.VarChar).Value = purchaseOrderCode;
                // This is a substring match, so "123" finds codes such as "A1234". A % or _ in the
                // input still acts as a LIKE wildcard, because the value is bound rather than
                // escaped.
                sql += " and PurchaseOrderCode like '%' || :p_PurchaseOrderCode || '%'";
            }
            if (isValidOrder)
            {
                // Worked cases: status 2 is kept whatever its LastDate. Status 1 with a LastDate
                // before now is dropped. A NULL LastDate on any status other than 2 compares as
                // unknown and is dropped.
                sql += " and Status<>9 and (Status=2 or LastDate>sysdate)";
            }
            List<PurchaseOrder> orders = new List<PurchaseOrder>();
            // The sort is appended after the optional filters so it stays at the end of the
            // statement.
            foreach (DataRow row in Query(sql + " order by CreateDate desc", parameters).Rows)
            {
                orders.Add(PopulatePurchaseOrder(row));
            }
            return orders;
        }

        /// <summary>
        /// 获取订单中的商品
        /// </summary>
        public List<Product> GetPurchaseOrderProducts(int purchaseOrderID)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_PurchaseOrderID", OracleType.Number).Value = purchaseOrderID;
            List<Product> products = new List<Product>();
            // The inner join drops details whose product row no longer exists. Only ProductID,
            // ProductPriceID and ProductName are filled on each Product.
            foreach (DataRow row in Query(@"select b.ProductID,b.ProductPriceID,c.ProductName from EC_PURCHASEORDERDETAIL b
join ec_Product c on c.ProductID=b.ProductID where b.PurchaseOrderID=:p_PurchaseOrderID", parameters).Rows)
            {
                Product product = new Product();
                product.ProductID = Convert.ToInt32(row["ProductID"]);
                product.ProductPriceID = Convert.ToInt32(row["ProductPriceID"]);
                product.ProductName = Convert.ToString(row["ProductName"]);
                products.Add(product);
            }
            return products;
        }

        /// <summary>
        /// 获取开课学号在某终端（1：PC端 2：手机端）所订购的课程
        /// （列 UpbuildCourseID、ProductName、Price、CreateDate、Remark、ImageFilePath）
        /// </summary>
        public DataTable GetCrousesListByOpenStuNO(string openStuNo, string terminalType)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNo", OracleType.VarChar).Value = openStuNo;
            // terminalType is passed as text, "1" or "2", not as a number.
            parameters.Add("p_TerminalType", OracleType.VarChar).Value = terminalType;
            return QueryProcedure("PR_EC_GetCoursesByOpenStuNo", parameters);
        }

        /// <summary>
        /// 获取用户购买的所有课程（未过期、已过期、未开通）
        /// </summary>
        public DataTable getUserAllCourseFromOrders(string openStuNo)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNO", OracleType.VarChar).Value = openStuNo;
            // Only orders with status 2 are counted. The left join keeps courses with no study
            // record, and their StartStudyTime and EndStudyTime come back NULL. The single
            // :p_OpenStuNO parameter serves both places where it appears.
            return Query(@"
select c.ProductName,d.ProductID,d.UPBUILDCOURSEID,b.PurchaseOrderDetailID,g.StartStudyTime,g.EndStudyTime from EC_PURCHASEORDER a 
join EC_PURCHASEORDERDETAIL b on a.purchaseorderid=b.purchaseorderid and a.status=2
join ec_Product c on c.PRODUCTID=b.productid
join ec_Product_Course d on d.productid=c.productid
left join ec_product_Study_Course g on g.UPBUILDCOURSEID=d.UPBUILDCOURSEID and g.purchaseorderdetailid=b.purchaseorderdetailid and g.openstuno=:p_OpenStuNO
where a.openstuno=:p_OpenStuNO", parameters);
        }

        /// <summary>
        /// 用户已购买的课程（列 CourseID）；status 为 "1" 时只看已支付的，null 时看未知和已支付的，
        /// "" 时看成功、失败、关闭、赠送、未支付的
        /// </summary>
        public DataTable IsUserBuyedCrouse(string courseIDs, int userID, string status)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_CourseIDs", OracleType.VarChar).Value = courseIDs;
            parameters.Add("p_UserID", OracleType.Number).Value = userID;
            // A null status is bound as DBNull.Value rather than left out, so the parameter list
            // always has the same members.
            parameters.Add("p_Status", OracleType.VarChar).Value = (object)status ?? DBNull.Value;
            return QueryProcedure("PR_EC_IsUserBuyedCourse", parameters);
        }

        /// <summary>
        /// 用户已购买的商品价格（列 ProductPriceID），status 同 IsUserBuyedCrouse
        /// </summary>
        public DataTable IsUserBuyedProductPriceID(string productPriceIDs, int userID, string status)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_ProductPriceIDs", OracleType.VarChar).Value = productPriceIDs;
            parameters.Add("p_UserID", OracleType.Number).Value = userID;
            parameters.Add("p_Status", OracleType.VarChar).Value = (object)status ?? DBNull.Value;
            return QueryProcedure("PR_EC_IsUserBuyedProductPrice", parameters);
        }

        #endregion

        #region 学习期限与可购数量

        /// <summary>
        /// 插入用户学习课程的时间记录，并记下它所属的订单明细
        /// </summary>
        public void InsertProductStudyTime(string openStuNo, string courseId, string purchaseOrderDetailId)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNO", OracleType.VarChar).Value = openStuNo;
            parameters.Add("p_CourseId", OracleType.VarChar).Value = courseId;
            parameters.Add("p_PurchaseOrderDetailId", OracleType.VarChar).Value = purchaseOrderDetailId;
            // 与 ProductTypeDataAccess.InsertProductStudyTime 同样计算结束时间：01 天、02 月、03 年
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                // The SELECT yields one row per ec_Product_Course entry for the course, so a
                // course sold in two products gets two records. Example: VALIDPERIOD 2 with type
                // code 03 ends 24 months after sysdate. A code outside 01 to 03 leaves
                // EndStudyTime NULL.
                helper.ExecuteNonQuery(CommandType.Text, @"
insert into ec_product_Study_Course(ProductStudyCourseid,OpenStuNo,UpbuildCourseID,StartStudyTIme,EndStudyTime,Productid,PurchaseOrderDetailID)
select ec_product_Study_Course_S.NextVal,:p_OpenStuNO,:p_CourseId,sysdate, case when c.validperiodtypecode=01 then sysdate+b.VALIDPERIOD  when c.validperiodtypecode=02 then ADD_MONTHS(sysdate,b.VALIDPERIOD) when c.validperiodtypecode=03 then ADD_MONTHS(sysdate,12*b.VALIDPERIOD) end endtime,a.productid,:p_PurchaseOrderDetailId from ec_Product_Course a
join  jw_UpbuildCourse b on a.UPBUILDCOURSEID =b.UPBUILDCOURSEID
join  dic_ValidPeriodType c on b.VALIDPERIODTYPECODE=c.VALIDPERIODTYPECODE
where a.Upbuildcourseid=:p_CourseId", parameters);
            }
        }

        /// <summary>
        /// 课程还可以购买的数量（除传入课程之外的）
        /// </summary>
        public int Product_IsCanBuy2(string openStuNo, int productid)
        {
            // Both counts go through CanBuy, and only the procedure differs.
            return CanBuy("PR_EC_ProductCanBuyOthers", openStuNo, productid);
        }

        /// <summary>
        /// 课程还可以购买的数量（包括传入的课程）
        /// </summary>
        public int Product_IsCanBuy3(string openStuNo, int productid)
        {
            return CanBuy("PR_EC_ProductCanBuy", openStuNo, productid);
        }

        private static int CanBuy(string procedure, string openStuNo, int productid)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNo", OracleType.VarChar).Value = openStuNo;
            parameters.Add("p_ProductId", OracleType.Number).Value = productid;
            parameters.Add("p_Result", OracleType.Number).Direction = ParameterDirection.Output;
            Execute(procedure, parameters);
            // A NULL p_Result makes Convert.ToInt32 throw InvalidCastException.
            return Convert.ToInt32(parameters["p_Result"].Value);
        }

        #endregion

        #region 退款

        /// <summary>
        /// 获得课程退款状态
        /// </summary>
        public string GetWithdrawauditStatus(string openStuNo, string upbuildCourseID, string purchaseOrderDetailID)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNo", OracleType.VarChar).Value = openStuNo;
            parameters.Add("p_UpbuildCourseID", OracleType.VarChar).Value = upbuildCourseID;
            parameters.Add("p_PurchaseOrderDetailID", OracleType.VarChar).Value = purchaseOrderDetailID;
            // Size 100 caps the status text read back. A NULL status becomes an empty string.
            parameters.Add("p_Result", OracleType.VarChar, 100).Direction = ParameterDirection.Output;
            Execute("PR_EC_GetWithdrawauditStatus", parameters);
            return Convert.ToString(parameters["p_Result"].Value);
        }

        /// <summary>
        /// 退款课程列表
        /// </summary>
        public DataTable DropCoursdeList(string openStuNo, DateTime begin, DateTime end, string purchaseOrderCode, string selectType)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNo", OracleType.VarChar).Value = openStuNo;
            parameters.Add("p_Begin", OracleType.DateTime).Value = begin;
            parameters.Add("p_End", OracleType.DateTime).Value = end;
            // Optional filters are sent as DBNull.Value when null. The dates are passed unchanged.
            parameters.Add("p_PurchaseOrderCode", OracleType.VarChar).Value = (object)purchaseOrderCode ?? DBNull.Value;
            parameters.Add("p_SelectType", OracleType.VarChar).Value = (object)selectType ?? DBNull.Value;
            return QueryProcedure("PR_EC_DropCourseList", parameters);
        }

        /// <summary>
        /// 退款课程信息
        /// </summary>
        public DataTable getDropCourseInfo(string openStuNo, string purchaseorderID, string productID, string selectType)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNo", OracleType.VarChar).Value = openStuNo;
            parameters.Add("p_PurchaseOrderID", OracleType.VarChar).Value = purchaseorderID;
            parameters.Add("p_ProductID", OracleType.VarChar).Value = productID;
            parameters.Add("p_SelectType", OracleType.VarChar).Value = (object)selectType ?? DBNull.Value;
            return QueryProcedure("PR_EC_GetDropCourseInfo", parameters);
        }

        /// <summary>
        /// 提交退款申请，返回处理结果信息
        /// </summary>
        public string applyInfo(string openStuNo, string purchaseorderID, string productID, string applyInfo)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNo", OracleType.VarChar).Value = openStuNo;
            parameters.Add("p_PurchaseOrderID", OracleType.VarChar).Value = purchaseorderID;
            parameters.Add("p_ProductID", OracleType.VarChar).Value = productID;
            parameters.Add("p_ApplyInfo", OracleType.VarChar).Value = applyInfo;
            parameters.Add("p_Message", OracleType.VarChar, 1000).Direction = ParameterDirection.Output;
            Execute("PR_EC_ApplyDropCourse", parameters);
            // The procedure's message is the whole result. An empty string comes back when the
            // procedure sets none.
            return Convert.ToString(parameters["p_Message"].Value);
        }

        #endregion

        #region 公用

        /// <summary>
        /// Each call runs in its own OracleHelper, which is disposed on return. The package prefix
        /// is added here, so callers pass bare procedure names.
        /// </summary>
        private static void Execute(string procedure, OracleParameterCollection parameters)
        {
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                helper.ExecuteNonQuery(CommandType.StoredProcedure, Package + procedure, parameters);
            }
        }

        private static DataTable QueryProcedure(string procedure, OracleParameterCollection parameters)
        {
            // The cursor parameter is appended last to the caller's collection, and its rows
            // become the returned table. Callers must not add o_Result themselves.
            parameters.Add("o_Result", OracleType.Cursor).Direction = ParameterDirection.Output;
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                return helper.ExecuteDataTable(CommandType.StoredProcedure, Package + procedure, parameters);
            }
        }

        private static DataTable Query(string sql, OracleParameterCollection parameters)
        {
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                return helper.ExecuteDataTable(CommandType.Text, sql, parameters);
            }
        }

        /// <summary>
        /// 存储过程以 1 表示成功
        /// </summary>
        private static bool IsSuccess(object result)
        {
            // Example: 1 gives true, while 0, -1, null or DBNull give false.
            return result != null && result != DBNull.Value && Convert.ToInt32(result) == 1;
        }

        private static PurchaseOrder PopulatePurchaseOrder(DataRow row)
        {
            PurchaseOrder order = new PurchaseOrder();
            order.PurchaseOrderID = Convert.ToInt32(row["PurchaseOrderID"]);
            order.PurchaseOrderCode = Convert.ToString(row["PurchaseOrderCode"]);
            // NULL amounts read as 0. PurchaseOrderID and Status are converted directly, so a NULL
            // in either would throw.
            order.TotalOrderPrice = row["TotalOrderPrice"] == DBNull.Value ? 0 : Convert.ToDecimal(row["TotalOrderPrice"]);
            order.TotalOpenPoint = row["TotalOpenPoint"] == DBNull.Value ? 0 : Convert.ToDecimal(row["TotalOpenPoint"]);
            order.Status = Convert.ToInt32(row["Status"]);
            order.OpenStuNo = Convert.ToString(row["OpenStuNo"]);
            // NULL dates leave CreateDate and LastDate at the new entity's initial values.
            if (row["CreateDate"] != DBNull.Value) order.CreateDate = Convert.ToDateTime(row["CreateDate"]);
            order.Remark = Convert.ToString(row["Remark"]);
            order.Telephone = Convert.ToString(row["Telephone"]);
            order.Email = Convert.ToString(row["Email"]);
            order.CertificateNo = Convert.ToString(row["CertificateNo"]);
            if (row["LastDate"] != DBNull.Value) order.LastDate = Convert.ToDateTime(row["LastDate"]);
            return order;
        }

        #endregion
    }
}
