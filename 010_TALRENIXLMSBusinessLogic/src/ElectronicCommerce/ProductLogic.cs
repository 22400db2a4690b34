/*
 * Product lookups that combine two ProductDataAccess classes from different data-access
 * namespaces. Ranked lists of course IDs come from sqlProductDa, while the product rows for those
 * courses and most other product queries come from productDa. Many public methods have shorter
 * overloads that fill in terminal type "1", no terminal, or no image rewriting, then delegate to
 * the full form. Optional steps post-process the returned DataTable in place:
 * ChangeImageURLToHttpURL prefixes image paths with a configured file server, and
 * RecoderWithUserEvaluated appends an evaluation column. Single-product lookups also merge
 * courseware course columns into the first row.
 */
using System;
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce;
using TALRENIX.LMS.BusinessEntities.ElectronicCommerce;
using TALRENIX.LMS.DataAccess.SQLServer.Course;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using System.Configuration;

namespace TALRENIX.LMS.BusinessLogic.ElectronicCommerce
{
    /// <summary>
    /// 商品逻辑类
    /// </summary>
    public class ProductLogic
    {
        /// <summary>
        /// Both data-access objects and the request-log logic are static and shared by every
        /// ProductLogic instance.
        /// </summary>
        private static readonly TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce.ProductDataAccess productDa = new TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce.ProductDataAccess();

        private static readonly TALRENIX.LMS.DataAccess.SQLServer.Course.ProductDataAccess sqlProductDa = new TALRENIX.LMS.DataAccess.SQLServer.Course.ProductDataAccess();

        private static readonly TALRENIX.LMS.BusinessLogic.Logging.LmsUserRequestLogLogic lmsUserRequestLoglogic = new TALRENIX.LMS.BusinessLogic.Logging.LmsUserRequestLogLogic();

        public ProductLogic()
        { }
        /// <summary>
        /// 通过商品主表ID查询第1个有效期
        /// </summary>
        /// <param name="iproductid">商品主表ID</param>
        /// <returns></returns>
        public string GetValidPeriodById(int iproductid)
        {
            return productDa.GetValidPeriodById(iproductid);
        }
        /// <summary>
        /// 检查商品信息是否存在，如果不存在，则异常。
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        public void CheckProduct(string openStuNo, Product product)
        {
            productDa.CheckProduct(openStuNo, product);
        }
        /// <summary>
        /// 获得商品的其他信息，包括价格、有效期
        /// </summary>
        /// <param name="product"></param>
        public void GetProductOtherInfo(Product product)
        {
            // The product passed in is handed to the price call and then has ValidPeriod set from
            // GetValidPeriodById for its ProductID. Nothing is returned, so the caller reads the
            // results from the object it passed.
            productDa.GetProductPrice(product, true);
            product.ValidPeriod = productDa.GetValidPeriodById(product.ProductID);
        }

        /// <summary>
        /// 获取精品课程资源
        /// </summary>
        public DataTable getValProductlist(string universityCode, int top)
        {
            // Course IDs from sqlProductDa are turned into product rows with terminal type "0" and
            // no image rewriting.
            DataTable dt = sqlProductDa.getValProductlist(universityCode, top);
            return GetProductListByCourseList(dt, "0", false);
        }

        /// <summary>
        /// 获取点击排行课程
        /// </summary>
        public DataTable getClickProductlist(string universityCode, int top)
        {
            return getClickProductlist(universityCode, top, null, false);
        }

        /// <summary>
        /// 获取点击排行课程
        /// </summary>
        public DataTable getClickProductlist(string universityCode, int top, string TerminalType, bool isChangeImageUrl)
        {
            // With no terminal type the per-terminal course filter is skipped. With one, an empty
            // filter is sent as "0".
            string courseListbyTerminal = string.IsNullOrEmpty(TerminalType) ? "" : lmsUserRequestLoglogic.GetCourseListbyTerminal(universityCode, TerminalType);
            DataTable dt = sqlProductDa.getClickProductlist(universityCode, top, string.IsNullOrEmpty(TerminalType) ? "" : (string.IsNullOrEmpty(courseListbyTerminal) ? "0" : courseListbyTerminal));
            // TerminalType is passed on unchanged, including null, when product rows are built
            // from the ranked course IDs. Image rewriting is applied only to the final table.
            DataTable tablce = GetProductListByCourseList(dt, TerminalType, false);
            return isChangeImageUrl ? ChangeImageURLToHttpURL(tablce) : tablce;
        }

        /// <summary>
        /// Reads each row's first column as an Int32; for example, rows 5, 9 and 12 give [5, 9,
        /// 12], and a non-int first column makes the cast throw. With no rows the array becomes
        /// [0], so the product query on this path always receives at least one ID.
        /// </summary>
        private DataTable GetProductListByCourseList(DataTable dt, string TerminalType, bool isChangeImagePath)
        {
            List<int> courseIDs = new List<int>();
            foreach (DataRow drdt in dt.Rows)
            {
                courseIDs.Add((Int32)drdt[0]);
            }
            if (courseIDs.Count == 0) courseIDs.Add(0);
            return GetProductByCourseIDs(courseIDs.ToArray(), TerminalType, isChangeImagePath);
        }

        public DataTable GetProductByCourseIDs(int[] courseIDs)
        {
            // Defaults to terminal type "1" and leaves image paths as stored.
            return GetProductByCourseIDs(courseIDs, "1", false);
        }

        public DataTable GetProductByCourseIDs(int[] courseIDs, string TerminalType, bool isChangeImagePath)
        {
            // The query runs once in either branch; the only difference is whether image paths are
            // rewritten.
            return isChangeImagePath ? ChangeImageURLToHttpURL(productDa.getProductByCourseIDs(courseIDs, TerminalType)) : productDa.getProductByCourseIDs(courseIDs, TerminalType);
        }

        public DataTable ChangeImageURLToHttpURL(DataTable table)
        {
            // The prefix comes from one of two appSettings keys, depending on whether the
            // request's network type is Edu. A missing key gives null, which string.Format writes
            // as empty text.
            string TeachingFileServerhref = Open.Foundation.Utils.NetTypeUtility.RequestNetType == Open.Foundation.Utils.NetType.Edu ? ConfigurationManager.AppSettings["TeachingFileServerEdu"] : ConfigurationManager.AppSettings["TeachingFileServerCom"];
            DataTable dttable = table;
            // dttable and table are the same object, so the caller's table is changed in place and
            // also returned. Backslashes become forward slashes and the prefix is prepended; for
            // example, prefix P and stored path img\a.jpg give Pimg/a.jpg. The table must have an
            // IMAGEFILEPATH column.
            for (int i = 0; i < dttable.Rows.Count; i++)
            {
                dttable.Rows[i]["IMAGEFILEPATH"] = string.Format("{0}{1}", TeachingFileServerhref,
                                                                           table.Rows[i]["IMAGEFILEPATH"]
                                                                               .ToString()
                                                                               .Replace('\\', '/'));
            }
            return dttable;
        }

        /// <summary>
        /// 获取课程主持人推荐课程
        /// </summary>
        public DataTable GetHostSelProductlist(int ChannelID, int top)
        {
            return productDa.GetHostSelProductlist(ChannelID, top);
        }

        /// <summary>
        /// 获取编辑推荐课程
        /// </summary>
        public DataTable getSelProductlist(string universityCode, int top)
        {
            return getSelProductlist(universityCode, top, null, false);
        }

        /// <summary>
        /// 获取编辑推荐课程
        /// </summary>
        public DataTable getSelProductlist(string universityCode, int top, string TerminalType, bool IsChangeImageUrl)
        {
            // Without a terminal type, the course filter is sent as "" and TerminalType is
            // forwarded as it is, whether null or empty.
            if (string.IsNullOrEmpty(TerminalType))
            {
                return IsChangeImageUrl ? ChangeImageURLToHttpURL(productDa.getSelProductlist(universityCode, top, "", TerminalType)) : productDa.getSelProductlist(universityCode, top, "", TerminalType);
            }
            else
            {
                // With a terminal type, the terminal's course list is fetched through a new
                // LmsUserRequestLogLogic, and an empty list is sent as "0".
                Logging.LmsUserRequestLogLogic userReqLogic = new TALRENIX.LMS.BusinessLogic.Logging.LmsUserRequestLogLogic();
                string courseListbyTerminal = userReqLogic.GetCourseListbyTerminal(universityCode, TerminalType);
                return IsChangeImageUrl ? ChangeImageURLToHttpURL(productDa.getSelProductlist(universityCode, top, string.IsNullOrEmpty(courseListbyTerminal) ? "0" : courseListbyTerminal, TerminalType)) : productDa.getSelProductlist(universityCode, top, string.IsNullOrEmpty(courseListbyTerminal) ? "0" : courseListbyTerminal, TerminalType);
            }
        }

        /// <summary>
        /// 获取最新推荐课程
        /// </summary>
        public DataTable getNewProductlist(string universityCode, int top)
        {
            // Defaults to no image rewriting and terminal type "1".
            return getNewProductlist(universityCode, top, false, "1");
        }

        /// <summary>
        /// 获取最新推荐课程
        /// </summary>
        public DataTable getNewProductlist(string universityCode, int top, bool IsChangeImageUrl, string TerminalType)
        {
            return IsChangeImageUrl ? ChangeImageURLToHttpURL(productDa.getNewProductlist(universityCode, top, TerminalType)) : productDa.getNewProductlist(universityCode, top, TerminalType);
        }

        public DataTable GetProductByID(int productPriceID)
        {
            return GetProductByID(productPriceID, "1");
        }

        public DataTable GetProductByID(int productPriceID, string TerminalType)
        {
            DataTable dt = productDa.GetProductByID(productPriceID, TerminalType);
            // An empty result throws a general exception whose inner exception records the price
            // ID.
            if (dt.Rows.Count == 0)
            {
                throw new Exception("商品不存在！", new Exception(string.Format("商品不存在！商品价格ID={0}", productPriceID)));
            }

            Rs_e_CoursewareLogic crLogic = new Rs_e_CoursewareLogic();
            // Courseware details are looked up by the first row's UPBUILDCOURSEID, which must
            // convert to an int here.
            DataTable crDt = crLogic.GetCourseWareCourseInfo(Convert.ToInt32(dt.Rows[0]["UPBUILDCOURSEID"]));
            // Each courseware column is added to dt with the same name and type, then filled from
            // the courseware table's first row, but only on dt's first row; other rows hold
            // DBNull. A name already present in dt makes Columns.Add throw, and an empty
            // courseware table makes Rows[0] throw.
            for (int i = 0; i < crDt.Columns.Count; i++)
            {
                dt.Columns.Add(new DataColumn(crDt.Columns[i].ColumnName, crDt.Columns[i].DataType));
                dt.Rows[0][crDt.Columns[i].ColumnName] = crDt.Rows[0][i];
            }
            // Adds the evaluation column, keyed on UPBUILDCOURSEID, before returning.
            return RecoderWithUserEvaluated(dt, "UPBUILDCOURSEID");
        }

        public DataTable VEGetProductByID(int productPriceID, int productMainTypeID)
        {
            return VEGetProductByID(productPriceID, productMainTypeID, "1");
        }

        public DataTable VEGetProductByID(int productPriceID, int productMainTypeID, string TerminalType)
        {
            DataTable dt = productDa.VEGetProductByID(productPriceID, productMainTypeID, TerminalType);
            if (dt.Rows.Count == 0)
            {
                throw new Exception("商品不存在！", new Exception(string.Format("商品不存在！商品价格ID={0}", productPriceID)));
            }

            Rs_e_CoursewareLogic crLogic = new Rs_e_CoursewareLogic();
            // Unlike GetProductByID, an empty or DBNull UPBUILDCOURSEID is treated as course 0
            // instead of failing the conversion.
            DataTable crDt = crLogic.GetCourseWareCourseInfo(Convert.ToInt32(string.IsNullOrEmpty(dt.Rows[0]["UPBUILDCOURSEID"].ToString()) ? 0 : dt.Rows[0]["UPBUILDCOURSEID"]));
            for (int i = 0; i < crDt.Columns.Count; i++)
            {
                dt.Columns.Add(new DataColumn(crDt.Columns[i].ColumnName, crDt.Columns[i].DataType));
                dt.Rows[0][crDt.Columns[i].ColumnName] = crDt.Rows[0][i];
            }
            return RecoderWithUserEvaluated(dt, "UPBUILDCOURSEID");
        }

        /// <summary>
        /// Appends a string column named Evaluation holding one score per row from
        /// GetEvaluationScoreByCourseIDs, changing the passed table in place.
        /// </summary>
        public DataTable RecoderWithUserEvaluated(DataTable table, string Columnkey)
        {
            string evaluatedColumnkey = "Evaluation";
            DataTable dttable = table;
            string courseIDs = "";
            // Joins the key column in row order; for example, keys 7 and 8 give "7,8", and an
            // empty table gives "".
            for (int i = 0; i < dttable.Rows.Count; i++)
            {
                if (courseIDs == "") courseIDs += dttable.Rows[i][Columnkey].ToString();
                else courseIDs += "," + dttable.Rows[i][Columnkey].ToString();
            }
            Course.Tb_e_CourseLogic courselogic = new TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic();
            // The reply is split on commas and matched to rows by position, so it must list one
            // value per row in the same order. If there are fewer values than rows, isEvaluated[i]
            // throws.
            string[] isEvaluated = courselogic.GetEvaluationScoreByCourseIDs(courseIDs).Split(',');
            table.Columns.Add(evaluatedColumnkey);
            for (int i = 0; i < dttable.Rows.Count; i++)
            {
                dttable.Rows[i][evaluatedColumnkey] = isEvaluated[i];
            }
            return dttable;
        }

        /// <summary>
        ///  获取相关商品推荐课程（根据课程ID）
        /// </summary>
        public DataTable GetRelateProductByProductID(int productID)
        {
            return GetRelateProductByProductID(productID, false);
        }

        /// <summary>
        ///  获取相关商品推荐课程（根据课程ID）
        /// </summary>
        public DataTable GetRelateProductByProductID(int productID, bool IsChangeImageUrl)
        {
            return IsChangeImageUrl ? ChangeImageURLToHttpURL(productDa.GetRelateProductByID(productID)) : productDa.GetRelateProductByID(productID);
        }

        /// <summary>
        /// 根据课程类型选择课程（目前仅供新分类模式使用）
        /// </summary>
        /// <param name="ProductMainTypeID"></param>
        /// <returns></returns>
        public DataTable getProductListByMainTypeID(int ProductMainTypeID, int topCount)
        {
            // The default sort text " b.OPERATEDATE desc" is passed unchanged down to the data
            // layer.
            return getProductListByMainTypeID(ProductMainTypeID, topCount, " b.OPERATEDATE desc");
        }

        /// <summary>
        /// 根据课程类型选择课程（目前仅供新分类模式使用）
        /// </summary>
        /// <param name="ProductMainTypeID"></param>
        /// <returns></returns>
        public DataTable getProductListByMainTypeID(int ProductMainTypeID, int topCount, string order)
        {
            // Defaults the terminal type to "1".
            return getProductListByMainTypeID(ProductMainTypeID, topCount, order, "1");
        }

        /// <summary>
        /// 根据课程类型选择课程（目前仅供新分类模式使用）
        /// </summary>
        /// <param name="ProductMainTypeID"></param>
        /// <returns></returns>
        public DataTable getProductListByMainTypeID(int ProductMainTypeID, int topCount, string order, string TerminalType)
        {
            return productDa.getProductListByMainTypeID(ProductMainTypeID, topCount, order, TerminalType);
        }

        /// <summary>
        ///  获取相关大赛获奖作品推荐课程
        /// </summary>
        public DataTable getProductListRecommended(string universitycodes)
        {
            return productDa.getProductListRecommended(universitycodes);
        }

        /// <summary>
        /// 根据课程ID和课程类型ID查询大学的域名
        /// </summary>
        /// <param name="iproductid"></param>
        /// <param name="iproductmaintypeid"></param>
        /// <returns></returns>
        public string GetUniversityDomainByProductID(int iproductid, int iproductmaintypeid)
        {
            return productDa.GetUniversityDomainByProductID(iproductid, iproductmaintypeid);
        }

        /// <summary>
        /// 根据课程价格ID和课程类型ID查询大学的域名
        /// </summary>
        /// <param name="iProductPriceID"></param>
        /// <param name="iproductmaintypeid"></param>
        /// <returns></returns>
        public string GetUniversityDomainByProductPriceID(int iProductPriceID, int iproductmaintypeid)
        {
            return productDa.GetUniversityDomainByProductPriceID(iProductPriceID, iproductmaintypeid);
        }
    }
}
