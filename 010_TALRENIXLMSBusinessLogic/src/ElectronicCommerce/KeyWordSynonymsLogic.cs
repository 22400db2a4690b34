/*
 * Looks up keyword and synonym tables for a university, first in a shared business cache and then
 * in the database. Each method reads the cache under item type ELN_Product_KeyWord with a
 * lowercased key. Only on a miss does it query the data access object and store the result. All
 * three methods share that one item type, so their keys are kept apart by shape: the university
 * code alone, "code_input", and "ec:code_input".
 */
using System;
using System.Data;


using TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce;
using TALRENIX.LMS.BusinessLogic.Caching; 

namespace TALRENIX.LMS.BusinessLogic.ElectronicCommerce
{
    public class KeyWordSynonymsLogic
    {
        //数据抽象层入口点
        private static readonly KeyWordSynonymsDataAccess dal = new KeyWordSynonymsDataAccess();
        /// <summary>
        /// Static, so every instance and every university share the same cache object.
        /// </summary>
        private static  ICache cacheHelper = BizCacheManager.GetInstance();

        public DataTable GetAllKeyWords(string universityCode)
        {
            // Lowercasing makes codes that differ only in case share one entry, and a null
            // universityCode throws NullReferenceException here.
            DataTable ds = cacheHelper.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord, universityCode.ToLower());
            if (ds == null)
            {
                ds= dal.GetAllKeyWords(universityCode);
                cacheHelper.AddCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord,universityCode.ToLower() , ds);
            }
                return ds;
        }
        /// <summary>
        /// 获取学校输入关键字和对应的关键字和相似关键字列表
        /// </summary>
        /// <param name="universityCode"></param>
        /// <param name="userInputKeyWord"></param>
        /// <returns></returns>
        public DataTable GetAllUnionKeyWordAndSynonyms(string universityCode, string userInputKeyWord)
        {
            // Example: universityCode "ABC" with input "Java" gives key "abc_java", so the same
            // search in any letter case hits one entry.
            string cacheKey = string.Format("{0}_{1}", universityCode, userInputKeyWord).ToLower();
            DataTable ds = cacheHelper.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord, cacheKey);
            if (ds == null)
            {
                ds = dal.GetAllUnionKeyWordAndSynonyms(universityCode, userInputKeyWord);
                // A null result is returned without being cached, so the next call for the same
                // key queries the database again.
                if (ds == null)
                    return ds;
                cacheHelper.AddCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord, cacheKey, ds);
            }
            return ds;
        }
        /// <summary>
        /// 获取学校输入关键字和对应的关键字和相似关键字列表
        /// </summary>
        /// <param name="universityCode"></param>
        /// <param name="userInputKeyWord"></param>
        /// <returns></returns>
        public DataTable ECGetAllUnionKeyWordAndSynonyms(string universityCode, string userInputKeyWord)
        {
            // Same cache item type as GetAllUnionKeyWordAndSynonyms, but the key carries its own
            // prefix so the two methods keep separate entries for the same inputs.
            string cacheKey = string.Format("ec:{0}_{1}", universityCode, userInputKeyWord).ToLower();
            DataTable ds = cacheHelper.GetCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord, cacheKey);
            if (ds == null)
            {
                ds = dal.ECGetAllUnionKeyWordAndSynonyms(universityCode, userInputKeyWord);
                // As in GetAllUnionKeyWordAndSynonyms, a null result is not cached and is retried
                // on the next call.
                if (ds == null)
                    return ds;
                cacheHelper.AddCacheItem<DataTable>(BizCacheItemEnum.ELN_Product_KeyWord, cacheKey, ds);
            }
            return ds;
        }
    }
}
