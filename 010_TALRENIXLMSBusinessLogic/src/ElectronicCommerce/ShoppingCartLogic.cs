/*
 * Keeps the shopping cart in a browser cookie: each operation reads the request cookie into a
 * Cart, changes it, and writes the whole cart back as a UTF-8 URL-encoded response cookie that
 * expires after seven days. On every read, each product in the cart goes through a shared
 * ProductLogic.GetProductOtherInfo, and a failure there is rethrown with a message about product
 * price data. Reads use the request and writes the response, so a change made during a request is
 * not seen by a later GetCarInfo in the same request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TALRENIX.LMS.BusinessEntities.ElectronicCommerce;
using TALRENIX.LMS.BusinessLogic.Teaching;
using System.Web;
using TALRENIX.LMS.BusinessEntities.Teaching;

namespace TALRENIX.LMS.BusinessLogic.ElectronicCommerce
{
    public class ShoppingCartLogic
    {
        /// <summary>
        /// Static, so every cart instance shares one ProductLogic.
        /// </summary>
        private static ProductLogic productbll = new ProductLogic();

        /// <summary>
        /// Name of the cookie that holds the serialized cart.
        /// </summary>
        public const string COOKIE_CAR = "VocationCenterCar";

        /// <summary>
        /// 添加一种商品到购物车
        /// </summary>
        /// <param name="newProduct"></param>
        /// <returns></returns>
        public bool AddProductToCar(Product newProduct)
        {
            Cart cart = this.GetCarInfo();

            // If Cart.Add refuses the product, the cookie is not rewritten and false is returned.
            if (cart.Add(newProduct))
            {
                this.AddCar(cart);
                return true;
            }
            else
            {
                return false;
            }
        }



        /// <summary>
        /// 读取购物车内的信息
        /// </summary>
        /// <returns></returns>
        public Cart GetCarInfo()
        {
            // Without a cookie the cart is built from an empty string and no product refresh is
            // done.
            Cart cart = new Cart("");
            if (HttpContext.Current.Request.Cookies[COOKIE_CAR] != null)
            {
                string cookieString = HttpUtility.UrlDecode(HttpContext.Current.Request.Cookies[COOKIE_CAR].Value, System.Text.Encoding.GetEncoding("utf-8"));
                cart = new Cart(cookieString);
                // The parsed products are refreshed here, so a bad product id in the cookie makes
                // GetCarInfo throw.
                UpdateProductInfo(cart);
            }
            return cart;
        }

        private void UpdateProductInfo(Cart cart)
        {
            try
            {
                foreach (Product prod in cart.ProductListInCart)
                {
                    productbll.GetProductOtherInfo(prod);
                }
            }
            catch (Exception ex)
            {
                // Every refresh failure is wrapped in one exception, keeping the cause as
                // InnerException.
                throw new Exception("获取商品价格等信息出错！", ex);
            }
        }

        /// <summary>
        /// 根据商品ID 读取商品
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private Product GetProductInfo(int id)
        {
            Cart cart = this.GetCarInfo();

            Product prodcut = null;

            foreach (Product p in cart.ProductListInCart)
            {
                // Returns the first product with the id, or null if none matches.
                if (id == p.ProductID)
                {
                    prodcut = p;
                    break;
                }
            }
            return prodcut;
        }

        /// <summary>
        /// 向购物车添加商品信息
        /// </summary>
        /// <param name="cart"></param>
        private void AddCar(Cart cart)
        {
            HttpCookie carCookie = new HttpCookie(COOKIE_CAR, HttpUtility.UrlEncode(cart.ConvertToString(), System.Text.Encoding.GetEncoding("utf-8")));
            // Each write resets the expiry to seven days from now.
            carCookie.Expires = DateTime.Now.AddDays(7);
            // Removing first leaves only one cookie with this name in the response, even after
            // several writes in one request.
            HttpContext.Current.Response.Cookies.Remove(COOKIE_CAR);
            HttpContext.Current.Response.Cookies.Add(carCookie);
        }

        public Cart DeleteProduct(int id)
        {
            Cart cart = this.GetCarInfo();
            cart.Remove(id);
            this.AddCar(cart);
            return cart;
        }


        /// <summary>
        /// 清空购物车
        /// </summary>
        public Cart ClearCar()
        {
            // Clearing stores an empty cart cookie instead of expiring the cookie.
            Cart cart = new Cart("");
            AddCar(cart);
            return cart;
        }
    }
}
