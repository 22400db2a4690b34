using System;
using System.Data;
using System.Web;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions;
using TALRENIX.LMS.BusinessLogic.Caching;
using Xunit;

namespace TALRENIX.Tests
{
    public class LogicTests
    {
        [Fact]
        public void BizCache_ServesASecondCallAndRemovesOneKeyOrAWholeItem()
        {
            // Under Mono the first use of HttpRuntime takes over the settings of its AppDomain, so
            // the cache runs in an AppDomain of its own and the other tests keep the site's settings.
            AppDomain domain = AppDomain.CreateDomain("BizCache", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var run = (BizCacheRun)domain.CreateInstanceAndUnwrap(typeof(BizCacheRun).Assembly.FullName, typeof(BizCacheRun).FullName);
                Assert.Equal(new[] { "miss", "same", "ELN_Product_KeyWord_u1 ELN_Product_KeyWord_u2", "u2", "", "12,13" }, run.Steps());
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public class BizCacheRun : MarshalByRefObject
        {
            public string[] Steps()
            {
                ICache cache = BizCacheManager.GetInstance();
                BizCacheManager manager = BizCacheManager.GetInstance();
                var keyWords = new DataTable();
                string first = cache.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord, "u1") == null ? "miss" : "hit";
                cache.AddCacheItem(BizCacheItemEnum.ELN_Product_KeyWord, "u1", keyWords);
                cache.AddCacheItem(BizCacheItemEnum.ELN_Product_KeyWord, "u2", new DataTable());
                cache.AddCacheItem<object>(BizCacheItemEnum.Course, "u1", "12,13");
                string second = ReferenceEquals(keyWords, cache.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord, "u1")) ? "same" : "other";
                // the cache manager pages list the keys of an item, and remove one key or the whole item
                string listed = string.Join(" ", manager.GetCaches(HttpRuntime.Cache, "ELN_Product_KeyWord"));
                manager.RemoveCacheItem(HttpRuntime.Cache, "ELN_Product_KeyWord_u1");
                string left = (cache.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord, "u1") == null ? "" : "u1")
                    + (cache.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord, "u2") == null ? "" : "u2");
                manager.RemoveCacheItem(HttpRuntime.Cache, "ELN_Product_KeyWord");
                string cleared = string.Join(" ", manager.GetCaches(HttpRuntime.Cache, "ELN_Product_KeyWord"));
                return new[] { first, second, listed, left, cleared, cache.GetCacheItem<string>(BizCacheItemEnum.Course, "u1") };
            }
        }

        [Fact]
        public void NotFoundException_CarriesItsResourceMessage()
        {
            Assert.Equal("未找到编号为 8 的信息。", new Tb_e_InfoNotFoundException(8).Message);
        }
    }
}
