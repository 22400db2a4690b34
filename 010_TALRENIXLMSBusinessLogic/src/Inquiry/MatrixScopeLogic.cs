/*
 * Keeps a fixed set of six rating scales for matrix questions in memory, built once inside the
 * singleton, each with an ID, a name and ordered column headers. Callers reach the instance
 * through GetInstance. They use GetScopeList to offer the scales for selection and GetScopeValues
 * to fetch one scale's headers by the ID stored on the question. Both getters hand out new
 * containers, so callers cannot change the shared tables.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities;

namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 矩阵题数据范围（量表）业务逻辑类：每个范围是一组按顺序排列的表头（量表值），
    /// 矩阵题的 ScopeType 记录所选范围的 ID
    /// </summary>
    public class MatrixScopeLogic
    {
        /// <summary>
        /// Created by the static field initializer, so the private constructor runs once and all
        /// callers share these tables.
        /// </summary>
        private static readonly MatrixScopeLogic instance = new MatrixScopeLogic();

        /// <summary>
        /// 范围 ID 与其表头（量表值）
        /// </summary>
        private readonly Dictionary<int, string[]> scopeValues = new Dictionary<int, string[]>();

        /// <summary>
        /// 范围列表，按 ID 顺序
        /// </summary>
        private readonly List<MatrixScope> scopes = new List<MatrixScope>();

        private MatrixScopeLogic()
        {
            // The IDs must stay unique, because Dictionary.Add in AddScope throws on a duplicate
            // and would break construction of the singleton.
            AddScope(1, "满意程度", "非常满意", "满意", "一般", "不满意", "非常不满意");
            AddScope(2, "同意程度", "非常同意", "同意", "一般", "不同意", "非常不同意");
            AddScope(3, "重要程度", "非常重要", "重要", "一般", "不重要", "非常不重要");
            AddScope(4, "符合程度", "完全符合", "比较符合", "一般", "不太符合", "完全不符合");
            AddScope(5, "频率", "总是", "经常", "有时", "很少", "从不");
            // This scale has four headers while the others have five, so callers must not assume a
            // fixed column count.
            AddScope(6, "评价等级", "优", "良", "中", "差");
        }

        private void AddScope(int id, string name, params string[] values)
        {
            // The list and the dictionary are filled together, so every listed ID has headers and
            // the list order follows the call order.
            scopes.Add(new MatrixScope(id, name));
            scopeValues.Add(id, values);
        }

        /// <summary>
        /// 取得唯一实例
        /// </summary>
        public static MatrixScopeLogic GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 取得全部数据范围（ID 与名称），供下拉列表选择
        /// </summary>
        public List<MatrixScope> GetScopeList()
        {
            // A new list, so callers may add or remove items, but the MatrixScope objects inside
            // are the same shared instances.
            return new List<MatrixScope>(scopes);
        }

        /// <summary>
        /// 取得数据范围的表头（量表值），按显示顺序；未知的 ID 返回空数组
        /// </summary>
        /// <param name="scopeID">数据范围 ID</param>
        public string[] GetScopeValues(int scopeID)
        {
            string[] values;
            if (!scopeValues.TryGetValue(scopeID, out values))
            {
                // An unknown ID such as 7 yields an empty array rather than null, so callers can
                // loop over the result without a check.
                return new string[0];
            }
            // Clone copies the array, so a caller writing into it leaves the stored headers
            // unchanged.
            return (string[])values.Clone();
        }
    }
}
