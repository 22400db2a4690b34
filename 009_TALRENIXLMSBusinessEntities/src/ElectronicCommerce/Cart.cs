/*
 * Keeps an in-memory list of Product items and converts it to and from one text string. Products
 * are joined with '|', and each product writes and parses its own comma-separated part. Add
 * refuses a second entry with the same ProductID, and Remove drops the first match. TotalPrice and
 * TotalPoints are recomputed from the list on every read, so they follow the current contents.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.ElectronicCommerce
{
    /// <summary>
    /// 购物车中的商品列表
    /// </summary>
    [Serializable]
    public class Cart
    {
        /// <summary>
        /// Scratch values used only by the string constructor; after construction they still hold
        /// the last split result and the last parsed product.
        /// </summary>
        private string[] strArr;
        private Product currentProduct;
        private List<Product> productList = new List<Product>();
        //商品列表
        public List<Product> ProductListInCart
        {
            get { return productList; }
            set { productList = value; }
        }
        //商品的总价
        private decimal dTotalPriceField;
        public decimal TotalPrice
        {
            get
            {
                // The field is reset first so repeated reads do not add up. Example: member price
                // 10 × quantity 2 plus 5 × 1 gives 25, and an empty list gives 0.
                dTotalPriceField = 0;
                //这里计算的时候只计算会员价
                foreach (Product product in productList)
                {
                    dTotalPriceField += product.SubtotalPrice;
                }
                return dTotalPriceField;
            }
        }


        //商品的总积分
        private decimal dTotalPointsField;
        public decimal TotalPoints
        {
            get
            {
                // Same pattern as TotalPrice, summing OpenPoint × Quantity for each product.
                dTotalPointsField = 0;
                foreach (Product product in productList)
                {
                    dTotalPointsField += product.SubtotalPoint;
                }
                return dTotalPointsField;
            }
        }
        public Cart()
        {
        }

        public Cart(string productListStr)
        {
            // An empty string leaves the cart empty. Otherwise each '|'-separated piece is parsed
            // by Product, and a malformed piece makes the whole constructor throw. An empty piece,
            // as between two adjacent '|', adds a product with default values.
            if (productListStr == string.Empty)
            {
                return;
            }
            strArr = productListStr.Split('|');
            if (strArr.Length > 0)
            {
                for (int i = 0; i < strArr.Length; i++)
                {
                    currentProduct = new Product(strArr[i]);
                    productList.Add(currentProduct);
                }

            }
        }

        //增加一个产品
        public bool Add(Product newProduct)
        {
            // Matching uses ProductID only. A duplicate is rejected with false, and its quantity
            // is not merged into the existing entry.
            bool isExist = false;
            if (productList.Count > 0)
            {
                for (int i = 0; i < productList.Count; i++)
                {
                    if (productList[i].ProductID == newProduct.ProductID)
                    {
                        isExist = true;
                        break;
                    }
                }
            }
            if (!isExist)
            {
                productList.Add(newProduct);
                return true;
            }
            else
                return false;
        }

        //删除产品
        public void Remove(int productID)
        {
            // Only the first product with this ID is removed; an ID not in the list leaves the
            // cart unchanged.
            Product removeProduct = null;
            bool isRemove = false;
            if (productList.Count > 0)
            {
                for (int i = 0; i < productList.Count; i++)
                {
                    if (productList[i].ProductID == productID)
                    {
                        isRemove = true;
                        removeProduct = productList[i];
                        break;
                    }
                }
                if (isRemove == true)
                {
                    productList.Remove(removeProduct);
                }
            }
        }

        public string ConvertToString()
        {
            string listStr = "";
            if (productList.Count > 0)
            {
                for (int i = 0; i < productList.Count; i++)
                {
                    // The empty check puts '|' only between items, so two products give "A|B" and
                    // an empty cart gives "".
                    if (listStr == "")
                    {
                        listStr = productList[i].ConvertToString();
                    }
                    else
                    {
                        listStr = listStr + "|" + productList[i].ConvertToString();
                    }
                }
            }
            return listStr;
        }
    }
}
