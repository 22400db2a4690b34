/*
 * Orders, balances, payments and purchase status are handled here. Most calls are forwarded to a
 * static Oracle data-access object. Order creation turns any exception into false. The two guarded
 * payment methods wrap exceptions in a generic Exception with the cause kept inside. Two methods
 * post-process data: one merges VCC courses into the purchased-course table with an IsVCC flag.
 * Two others turn the rows found into a comma-separated 0/1 string with one flag per requested ID,
 * in input order.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.ElectronicCommerce;
using TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce;
using System.Data;


namespace TALRENIX.LMS.BusinessLogic.ElectronicCommerce
{
    /// <summary>
    /// 订单业务逻辑类
    /// </summary>
    public class PurchaseOrderLogic
    {
        /// <summary>
        /// Static and readonly, so all PurchaseOrderLogic instances share one data-access object.
        /// </summary>
        private static readonly PurchaseOrderDataAccess orderDa = new PurchaseOrderDataAccess();
        public PurchaseOrderLogic()
        {

        }

        #region 增 插入购物车信息

        /// <summary>
        /// 获取用户的账户余额
        /// </summary>
        /// <param name="openStuNo"></param>
        /// <returns></returns>
        public decimal GetStudentAccountMoney(string openStuNo)
        {
            return orderDa.GetStudentAccountMoney(openStuNo);
        }


        /// <summary>
        /// 获取用户的积分余额
        /// </summary>
        /// <param name="openStuNo"></param>
        /// <returns></returns>
        public decimal GetStudentAccountPoint(string openStuNo)
        {
            return orderDa.GetStudentAccountPoint(openStuNo);
        }

        /// <summary>
        /// 订单生成。在此操作中，将会保存订单基本信息、订单明细（Item）以及购物车与订单的对应关系。
        /// </summary>
        /// <param name="order">订单基础信息</param>
        /// <param name="cart">购物车</param>
        /// <returns></returns>
        public bool AddPurchaseOrder(PurchaseOrder order, Cart cart)
        {

            try
            {
                // The data layer's boolean is returned as is. Any exception is converted to false
                // below, so callers cannot tell a thrown failure from a false result, and the
                // exception itself is not passed on.
                return orderDa.AddPurchaseOrder(order, cart);

            }
            catch (Exception)
            {

                return false;
            }
        }

        #endregion

        #region 订单支付

        /// <summary>
        /// 资源扣取
        /// 注：存储过程执行结束后会提交事务
        /// </summary>
        /// <param name="PurchaseOrderID">订单ID</param>
        /// <param name="InitialIP">IP</param>
        /// <param name="Operator">操作者，如:userOpenStuNo:学号</param>
        /// <param name="operateMessage">提示信息</param>
        public bool PayPurchaseOrder(int PurchaseOrderID, string InitialIP, string Operator, out string operateMessage)
        {
            try
            {
                return orderDa.PayPurchaseOrder(PurchaseOrderID, InitialIP, Operator, out operateMessage);
            }
            catch (Exception e)
            {
                // Whatever the data layer throws is wrapped, with the original kept as
                // InnerException. Callers that need the real cause must inspect the inner
                // exception.
                throw new Exception("订单扣费失败！", e);
            }
        }

        /// <summary>
        /// 资源扣取，EC
        /// 注：存储过程执行结束后会提交事务
        /// </summary>
        /// <param name="PurchaseOrderID">订单ID</param>
        /// <param name="InitialIP">IP</param>
        /// <param name="Operator">操作者，如:userOpenStuNo:学号</param>
        /// <param name="operateMessage">提示信息</param>
        public bool ECPayPurchaseOrder(int PurchaseOrderID, string InitialIP, string Operator, out string operateMessage)
        {
            try
            {
                // Same wrapping as PayPurchaseOrder, but this calls the data layer's EC payment
                // routine instead.
                return orderDa.ECPayPurchaseOrder(PurchaseOrderID, InitialIP, Operator, out operateMessage);
            }
            catch (Exception e)
            {
                throw new Exception("订单扣费失败！", e);
            }
        }
        /// <summary>
        /// 资源扣取
        /// 注：存储过程执行结束后会提交事务
        /// </summary>
        /// <param name="tp">实体</param>
        /// <param name="operateMessage">提示信息</param>
        public bool PayPurchaseOrderTenpay(Tenpay tp, out string operateMessage)
        {
            // This calls the EC payment routine, not PayPurchaseOrder, and has no try/catch, so
            // exceptions reach the caller unwrapped. If OrderID does not convert to an Int32,
            // Convert.ToInt32 throws before any payment call.
            return orderDa.ECPayPurchaseOrder(Convert.ToInt32(tp.OrderID), tp.Initialip, tp.Operator, out operateMessage);
        }
        #endregion 订单支付


        /// <summary>
        /// 根据订单号获取订单信息
        /// </summary>
        /// <param name="PurchaseOrderId"></param>
        /// <returns></returns>
        public PurchaseOrder GetPurchaseOrder(int PurchaseOrderId)
        {
            return orderDa.GetPurchaseOrder(PurchaseOrderId);
        }

        /// <summary>
        /// 根据开课学号，订购起止日期，SearchText获取购买表，此功能主要为“查看我的订购”使用
        /// </summary>
        /// <param name="OpenStuNo"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="PurchaseOrderCode"></param>
        /// <param name="IsValidOrder"></param>
        /// <returns></returns>
        public List<PurchaseOrder> GetPurchaseOrders(string OpenStuNo, DateTime begin, DateTime end, string PurchaseOrderCode, bool IsValidOrder)
        {
            return orderDa.GetPurchaseOrders(OpenStuNo, begin, end, PurchaseOrderCode, IsValidOrder);

        }
        /// <summary>
        /// 根据订单号获取订单中的课程信息
        /// </summary>
        /// <param name="PurchaseOrderId">订单编号</param>
        /// <param name="IncludeValidPeriod">是否包含订单有效期信息</param>
        /// <returns></returns>
        public List<Product> GetPurchaseOrderProducts(int PurchaseOrderId, bool IncludeValidPeriod)
        {
            // The product list comes straight from the data layer; validity periods are filled in
            // only when requested.
            List<Product> list = orderDa.GetPurchaseOrderProducts(PurchaseOrderId);

            //如果包含有效期信息，则查询有效期
            if (IncludeValidPeriod)
            {
                // One ProductLogic is built per call, and each product then causes one more
                // GetValidPeriodById lookup. N products mean N extra queries.
                ProductLogic productLogic = new ProductLogic();
                foreach (Product product in list)
                    product.ValidPeriod = productLogic.GetValidPeriodById(product.ProductID);
            }

            return list;
        }

        /// <summary>
        /// 根据订单号获取订单中的课程信息
        /// </summary>
        /// <param name="PurchaseOrderId"></param>
        /// <returns></returns>
        public List<Product> GetPurchaseOrderProducts(int PurchaseOrderId)
        {
            // Defaults to skipping the validity-period lookups.
            return GetPurchaseOrderProducts(PurchaseOrderId, false);
        }

        /// <summary>
        /// 更新订单表
        /// </summary>
        /// <param name="order"></param>
        public void UpdatePurchaseOrder(PurchaseOrder order)
        {
            orderDa.UpdatePurchaseOrder(order);
        }

        /// <summary>
        /// 通过开课学号获取所订购的所有课程信息
        /// </summary>
        /// <param name="OpenStuNO"></param>
        /// <returns></returns>
        public DataTable GetCrousesListByOpenStuNO(string OpenStuNO)
        {
            // The single-argument overload fixes the terminal type to "1".
            return orderDa.GetCrousesListByOpenStuNO(OpenStuNO, "1");
        }
        /// <summary>
        /// 通过终端类型获取开课学号所订购的课程信息
        /// <param name="OpenStuNO">学号</param>
        /// <param name="TerminalType">终端类型  1:PC端 2：手机端</param>
        /// </summary>
        /// <returns></returns>
        public DataTable GetCrousesListByOpenStuNO(string OpenStuNO, string TerminalType)
        {
            return orderDa.GetCrousesListByOpenStuNO(OpenStuNO, TerminalType);
        }
        /// <summary>
        /// 获取我的课程所有课程信息
        /// <param name="OpenStuNo">学号</param>
        /// <param name="UserID"></param>
        /// <param name="TerminalType">终端类型  1:PC端 2：手机端</param>
        /// </summary>
        /// <returns></returns>
        public DataTable GetCrousesAndVCCResoursesByUserID(string OpenStuNo, int UserID, string TerminalType)
        {
            // Starts from the purchased-course table for the given terminal type. That table is
            // then extended in place and returned.
            DataTable dt = GetCrousesListByOpenStuNO(OpenStuNo, TerminalType);
            TALRENIX.LMS.BusinessLogic.Course.VCCResource.CourseLogic CL = new Course.VCCResource.CourseLogic();
            // VCC courses are looked up by UserID, not by OpenStuNo.
            DataTable dtVCC = CL.GetVCCCourseByUserID(UserID);
            DataRow row = null;
            // The added column has the default string type, so the flags are the strings "false"
            // and "true", not booleans. Adding it throws if the data layer already returned an
            // IsVCC column.
            dt.Columns.Add("IsVCC");
            // Existing rows are marked before the VCC rows are appended, so only rows from the
            // orders table carry "false".
            foreach (DataRow dr in dt.Rows)
            {
                dr["IsVCC"] = "false";
            }
            // Each VCC row is mapped into the order-table shape. CoursewareTotal goes into Remark
            // and COURSEID into UpbuildCourseID. For example, 2 order rows plus 1 VCC row give 3
            // rows flagged false, false, true. The target columns must already exist in dt, or the
            // assignments throw.
            for (int i = 0; i < dtVCC.Rows.Count; i++)
            {
                row = dt.NewRow();
                row["UpbuildCourseID"] = dtVCC.Rows[i]["COURSEID"];
                row["ProductName"] = dtVCC.Rows[i]["CourseName"];
                row["Price"] = dtVCC.Rows[i]["Price"];
                row["CreateDate"] = dtVCC.Rows[i]["CreateTime"];
                row["Remark"] = dtVCC.Rows[i]["CoursewareTotal"];
                row["ImageFilePath"] = dtVCC.Rows[i]["ImageFilePath"];
                row["IsVCC"] = "true";
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// 判断学生是否已经购买课程
        /// <param name="CourseIDs">课程Id多个用逗号相连</param>
        /// <param name="UserID">用户ID</param>
        /// <param name="status">1:为只判断已支付的   null：为判断未知和已支付的，“”：为判断成功 失败 关闭 赠送 未支付的</param>
        /// </summary>
        /// <returns></returns>
        public string IsUserBuyedCrouse(string CourseIDs, int UserID, string status)
        {
            // dt holds only the matching purchase rows the data layer found for these IDs and this
            // status. The flags are built by comparing each requested ID against them.
            DataTable dt = orderDa.IsUserBuyedCrouse(CourseIDs, UserID, status);
            bool IsExist = false;
            // Split does not trim, so an entry such as " 12" will not match a CourseID of "12". A
            // null CourseIDs throws here.
            string[] arrCourseIDs = CourseIDs.Split(',');
            string result = null;
            // Builds one flag per requested ID in input order, using a linear search of dt and
            // string comparison. For "3,7,9", with only course 7 found, the result is "0,1,0".
            // Split always yields at least one element, so the result is never null.
            for (int i = 0; i < arrCourseIDs.Length; i++)
            {
                IsExist = false;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (arrCourseIDs[i].ToString() == dt.Rows[j]["CourseID"].ToString())
                    {
                        IsExist = true;
                        break;
                    }
                }
                if (IsExist)
                {
                    // The first flag is written without a leading comma; every later one is
                    // prefixed with one.
                    if (result == null)
                    {
                        result = "1";
                    }
                    else
                    {
                        result += ",1";
                    }
                }
                else
                {
                    if (result == null)
                    {
                        result = "0";
                    }
                    else
                    {
                        result += ",0";
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 判断学生是否已经购买课程
        /// <param name="ProductPriceIDs">产品价格Id多个用逗号相连</param>
        /// <param name="UserID">用户ID</param>
        /// <param name="status">1:为只判断已支付的   null：为判断未知和已支付的，“”：为判断成功 失败 关闭 赠送 未支付的</param>
        /// </summary>
        /// <returns></returns>
        public string IsUserBuyedProductPriceID(string ProductPriceIDs, int UserID, string status)
        {
            // Same algorithm as IsUserBuyedCrouse, but matched on the ProductPriceID column.
            DataTable dt = orderDa.IsUserBuyedProductPriceID(ProductPriceIDs, UserID, status);
            bool IsExist = false;
            string[] arrProductPriceIDs = ProductPriceIDs.Split(',');
            string result = null;
            for (int i = 0; i < arrProductPriceIDs.Length; i++)
            {
                IsExist = false;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // The ID is compared as a string. For "101,102", where only 102 is found, the
                    // result is "0,1".
                    if (arrProductPriceIDs[i].ToString() == dt.Rows[j]["ProductPriceID"].ToString())
                    {
                        IsExist = true;
                        break;
                    }
                }
                if (IsExist)
                {
                    if (result == null)
                    {
                        result = "1";
                    }
                    else
                    {
                        result += ",1";
                    }
                }
                else
                {
                    if (result == null)
                    {
                        result = "0";
                    }
                    else
                    {
                        result += ",0";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 更具开课学号，课程ID获取流水编号
        /// </summary>
        /// <param name="OpenStuNO"></param>
        /// <param name="ProductID"></param>
        /// <returns></returns>
        public PurchaseOrder GetPurchaseOrder(string OpenStuNO, int ProductID)
        {
            return orderDa.GetPurchaseOrder(OpenStuNO, ProductID);
        }
        /// <summary>
        /// 获取订单订单编号
        /// </summary>
        /// <param name="OpenStuNO">学号</param>
        /// <param name="ProductPriceID">购买产品价格</param>
        /// <returns></returns>
        public DataSet GetPurchaseOrderID(string OpenStuNO, int ProductPriceID)
        {
            return orderDa.GetPurchaseOrderID(OpenStuNO, ProductPriceID);
        }
        /// <summary>
        /// 余额扣款
        /// <param name="OpenStuNo">学号</param>
        /// <param name="Subtract">扣除金额</param>
        /// <param name="InitialIP">ip地址</param>
        /// <param name="Operator">操作人</param>
        /// <param name="Remark">备注</param>
        /// </summary>
        /// <returns></returns>
        public bool DeductFree(string OpenStuNo, decimal Subtract, string InitialIP, string Remark, string Operator)
        {
            // Arguments are passed in signature order, with Remark before Operator. Callers must
            // follow the signature, not the order of the param tags above.
            return orderDa.DeductFree(OpenStuNo, Subtract, InitialIP, Remark, Operator);
        }

        /// <summary>
        /// 获取用户的未支付课程订单ID
        /// </summary>
        /// <param name="OpenStuNo">学号</param>
        /// <returns>多个订单用逗号相连</returns>
        public string GetNotPayOrders(string OpenStuNo)
        {
            return orderDa.GetNotPayOrders(OpenStuNo);
        }
        /// <summary>
        /// 获取用户购买 的所有课程（未过期，已过期，未开通）
        /// </summary>
        /// <param name="OpenStuNo">学号</param>
        /// <returns>课程信息表</returns>
        public DataTable getUserAllCourseFromOrders(string OpenStuNo)
        {
            return orderDa.getUserAllCourseFromOrders(OpenStuNo);
        }
        /// <summary>
        /// 获取用户已支付的并暂时有效的课程
        /// </summary>
        /// <param name="OpenStuNo">学号</param>
        /// <returns>课程信息表</returns>
        public DataTable getUserCourseFromOrders(string OpenStuNo)
        {
            return orderDa.getUserCourseFromOrders(OpenStuNo);
        }

        /// <summary>
        /// 获取用户已支付未过期的课程
        /// </summary>
        /// <param name="OpenStuNo">学号</param>
        /// <returns>课程信息表</returns>
        public DataTable getUserInvalidCourse(string OpenStuNo)
        {
            return orderDa.getUserInvalidCourse(OpenStuNo);
        }

        /// <summary>
        /// 插入用户学习课程的时间记录
        /// </summary>
        /// <param name="OpenStuNo">开课学号</param>
        /// <param name="CourseId">课程id</param>
        /// <param name="PurchaseOrderDetailId">消费单选项ID</param>
        public void InsertProductStudyTime(string OpenStuNo, string CourseId, string PurchaseOrderDetailId)
        {
            orderDa.InsertProductStudyTime(OpenStuNo, CourseId, PurchaseOrderDetailId);
        }

        /// <summary>
        /// PC端判断课程是否在有效期内（包括未开通的）
        /// </summary>
        /// <param name="OpenStuNo">开课学号</param>
        /// <param name="CourseId">课程id</param>
        /// <returns></returns>
        public int Product_IsValidCourse(string OpenStuNo, string CourseId)
        {
            return orderDa.Product_IsValidCourse(OpenStuNo, CourseId);
        }

        /// <summary>
        /// 判断课程还可以购买的数量（包括传入的课程）
        /// </summary>
        /// <param name="OpenStuNo">开课学号</param>
        /// <param name="productid">课程id</param>
        /// <returns></returns>
        public int Product_IsCanBuy(string OpenStuNo, int productid)
        {
            // Product_IsCanBuy, Product_IsCanBuy2 and Product_IsCanBuy3 each forward to a
            // different data-layer method. Their differing results come from there.
            return orderDa.Product_IsCanBuy(OpenStuNo, productid);
        }
        /// <summary>
        /// 判断课程还可以购买的数量（除传入课程之外的）
        /// </summary>
        /// <param name="OpenStuNo">开课学号</param>
        /// <param name="productid">课程id</param>
        /// <returns></returns>
        public int Product_IsCanBuy2(string OpenStuNo, int productid)
        {
            return orderDa.Product_IsCanBuy2(OpenStuNo, productid);
        }

        /// <summary>
        /// 判断课程还可以购买的数量（包括传入的课程）
        /// </summary>
        /// <param name="OpenStuNo">开课学号</param>
        /// <param name="productid">课程id</param>
        /// <returns></returns>
        public int Product_IsCanBuy3(string OpenStuNo, int productid)
        {
            return orderDa.Product_IsCanBuy3(OpenStuNo, productid);
        }


        /// <summary>
        /// 获得课程退款状态
        /// </summary>
        /// <param name="OpenStuNo"></param>
        /// <param name="UpbuildCourseID"></param>
        /// <param name="PurchaseOrderDetailID"></param>
        /// <returns></returns>
        public string GetWithdrawauditStatus(string OpenStuNo, string UpbuildCourseID, string PurchaseOrderDetailID)
        {
            return orderDa.GetWithdrawauditStatus(OpenStuNo, UpbuildCourseID, PurchaseOrderDetailID);
        }

        public DataTable getDropCoursdeList(string OpenStuNo, DateTime Begin, DateTime End, string PurchaseOrderCode, string SelectType)
        {
            // Forwards to the data layer's DropCoursdeList; the name differs from this method's.
            return orderDa.DropCoursdeList(OpenStuNo, Begin, End, PurchaseOrderCode, SelectType);

        }
        public DataTable getDropCourseInfo(string OpenStuNo, string PurchaseorderID, string ProductID, string SelectType)
        {
            return orderDa.getDropCourseInfo(OpenStuNo, PurchaseorderID, ProductID, SelectType);
        }
        /// <summary>
        /// 提交退款申请信息
        /// </summary>
        /// <param name="OpenStuNo">开课学号</param>
        /// <param name="PurchaseorderID">订单记录id</param>
        /// <param name="ProductID">退款课程ID</param>
        /// <param name="ApplyInfo">申请陈述原因</param>
        /// <returns></returns>
        public string applyInfo(string OpenStuNo, string PurchaseorderID, string ProductID, string ApplyInfo)
        {
            // The data layer's string result is returned unchanged to the caller.
            return orderDa.applyInfo(OpenStuNo, PurchaseorderID, ProductID, ApplyInfo);
        }
    }
}
