/*
 * Checks two pieces of business logic that need no site: the business cache and the message of a
 * not-found exception. The cache is used through its ICache interface and also as the manager
 * behind the cache administration pages. The test adds items under composite keys and reads them
 * back through the manager against HttpRuntime.Cache. It then removes first one key and then a
 * whole item, and confirms that an entry of another item kind survived.
 */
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
            // Both views come from GetInstance, and the listing and removal below only pass if
            // they see the same HttpRuntime.Cache entries that the ICache calls wrote.
            ICache cache = BizCacheManager.GetInstance();
            BizCacheManager manager = BizCacheManager.GetInstance();
            var keyWords = new DataTable();
            // The first lookup must miss, so an entry left under this key by earlier code would
            // fail the test here.
            Assert.Null(cache.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord, "u1"));
            cache.AddCacheItem(BizCacheItemEnum.ELN_Product_KeyWord, "u1", keyWords);
            cache.AddCacheItem(BizCacheItemEnum.ELN_Product_KeyWord, "u2", new DataTable());
            cache.AddCacheItem<object>(BizCacheItemEnum.Course, "u1", "12,13");
            Assert.Same(keyWords, cache.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord, "u1"));
            // the cache manager pages list the keys of an item, and remove one key or the whole item
            Assert.Equal("ELN_Product_KeyWord_u1 ELN_Product_KeyWord_u2", string.Join(" ", manager.GetCaches(HttpRuntime.Cache, "ELN_Product_KeyWord")));
            // A full key is the item name, an underscore and the sub key, as the listing shows, so
            // removing ELN_Product_KeyWord_u1 leaves u2 in place.
            manager.RemoveCacheItem(HttpRuntime.Cache, "ELN_Product_KeyWord_u1");
            Assert.Null(cache.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord, "u1"));
            Assert.NotNull(cache.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord, "u2"));
            // Given only the item name, removal clears every key under it, while the Course entry
            // read last stays.
            manager.RemoveCacheItem(HttpRuntime.Cache, "ELN_Product_KeyWord");
            Assert.Empty(manager.GetCaches(HttpRuntime.Cache, "ELN_Product_KeyWord"));
            Assert.Equal("12,13", cache.GetCacheItem<string>(BizCacheItemEnum.Course, "u1"));
        }

        [Fact]
        public void NotFoundException_CarriesItsResourceMessage()
        {
            Assert.Equal("未找到编号为 8 的信息。", new Tb_e_InfoNotFoundException(8).Message);
        }
    }
}
