/*
 * Represents one cart item: IDs, a name, price and point values, a quantity, type and way codes, a
 * validity period, a type string and three flags. It converts to and from a seven-field
 * comma-separated string that Cart uses. Its line subtotal and point subtotal come from
 * MemberPrice and OpenPoint times Quantity.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.ElectronicCommerce
{
    //代表购物车中的商品
    [Serializable]
    public class Product
    {
        //商品的唯一标识
        private int iProductIDField;
        public int ProductID
        {
            get { return iProductIDField; }
            set { iProductIDField = value; }
        }
        //商品价格的标识
        private int iProductPriceIDField;
        public int ProductPriceID
        {
            get { return iProductPriceIDField; }
            set { iProductPriceIDField = value; }
        }

        //商品名称
        private string sProductNameField;
        public string ProductName
        {
            // A null name reads back as an empty string.
            get { return sProductNameField ?? ""; }
            set { sProductNameField = value; }
        }

        //市场价
        private decimal dMarketPriceField;
        public decimal MarketPrice
        {
            get { return dMarketPriceField; }
            set { dMarketPriceField = value; }
        }

        //成员价
        private decimal dMemberPriceField;
        public decimal MemberPrice
        {
            get { return dMemberPriceField; }
            set { dMemberPriceField = value; }
        }

        //积分
        private decimal dOpenPoint;
        public decimal OpenPoint
        {
            get { return dOpenPoint; }
            set { dOpenPoint = value; }
        }

        //商品数量
        private int iQuantityField;
        public int Quantity
        {
            get { return iQuantityField; }
            set { iQuantityField = value; }
        }

        //商品价格的形式
        private string iProductPriceTypeCode;
        public string ProductPriceTypeCode
        {
            get { return iProductPriceTypeCode; }
            set { iProductPriceTypeCode = value; }
        }

        //价格的销售方式
        private string iPriceWayCode;
        public string PriceWayCode
        {
            get { return iPriceWayCode; }
            set { iPriceWayCode = value; }
        }

        //有效期
        private string sValidPeriodField;
        public string ValidPeriod
        {
            get { return sValidPeriodField; }
            set { sValidPeriodField = value; }
        }

        //商品所属的类
        private string sProductTypeField;
        public string ProductType
        {
            // Reads as "0" when unset, but ConvertToString uses the raw field, so an unset type is
            // written as an empty field.
            get { return sProductTypeField ?? "0"; }
            set { sProductTypeField = value; }
        }

        //商品的小计价格
        public decimal SubtotalPrice
        {
            get
            {
                // Uses MemberPrice, not MarketPrice; for example 12.5 × 3 gives 37.5.
                return dMemberPriceField * Quantity;
            }
        }

        //商品的预计赠送积分
        public decimal SubtotalPoint
        {
            get
            {
                return dOpenPoint * Quantity;
            }
        }

        public Product()
        {
        }

        public Product(string productInfo)
        {
            // Null or empty input yields a product with every field at its default.
            if (string.IsNullOrEmpty(productInfo))
            {
                return;
            }
            string[] infos = productInfo.Split(',');
            // The fields are read in this order: ID, name, price type code, price way code,
            // quantity, price ID and product type. Fewer than seven fields, or a non-numeric ID,
            // quantity or price ID, lands in the catch and comes out as a plain Exception with a
            // fixed message. Extra fields are ignored.
            try
            {
                if (infos.Length > 0)
                {
                    iProductIDField = Convert.ToInt32(infos[0]);
                    sProductNameField = infos[1];
                    iProductPriceTypeCode = infos[2];
                    iPriceWayCode = infos[3];
                    iQuantityField = Convert.ToInt32(infos[4]);
                    iProductPriceIDField = Convert.ToInt32(infos[5]);
                    sProductTypeField = infos[6];
                }
            }
            catch
            {
                throw new Exception("商品信息无效！");
            }
        }

        public string ConvertToString()
        {
            // Writes the same seven fields in the order the string constructor reads them. Prices,
            // points, the validity period and the flags are left out, so a product rebuilt from
            // this text has them at their defaults. The name must not contain ',' or '|' for the
            // text to parse back the same way.
            return string.Format("{0},{1},{2},{3},{4},{5},{6}", iProductIDField.ToString(), sProductNameField, iProductPriceTypeCode, iPriceWayCode, iQuantityField, iProductPriceIDField, sProductTypeField);
        }

        //商品是否有阅读权限,未登录状态为false
        private bool bIsReading;
        public bool IsReading
        {
            get { return bIsReading; }
            set { bIsReading = value; }
        }

        //商品是否已购买，未登录状态为false
        private bool bIsOrdered;
        public bool IsOrdered
        {
            get { return bIsOrdered; }
            set { bIsOrdered = value; }
        }
        /// <summary>
        /// 获取或设置价格是否已发生变化
        /// </summary>
        private bool bIsPriceChanged;
        public bool IsPriceChanged
        {
            get { return bIsPriceChanged; }
            set { bIsPriceChanged = value; }
        }
    }
}
