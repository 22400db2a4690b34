/*
 * Cuts one page out of an in-memory list, or out of a DataTable through its IListSource list, the
 * table's DefaultView, whose items are DataRowView objects. The constructors only store the list,
 * index and size. Each read of PageDataSource copies the whole list into an array and returns the
 * requested slice as a new array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;
using System.ComponentModel;

namespace TALRENIX.LMS.Controls.Public
{
    /// <summary>
    /// 数据源分页辅助类
    /// </summary>
    public class PageDataSourceProvider
    {
        IList m_DataSource;
        /// <summary>
        /// 原始数据集
        /// </summary>
        public IList OriginalDataSource
        {
            get { return m_DataSource; }
        }

        int m_PageIndex;
        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex
        {
            get { return m_PageIndex; }
        }

        int m_PageSize;
        /// <summary>
        /// 每页大小
        /// </summary>
        public int PageSize
        {
            get { return m_PageSize; }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public PageDataSourceProvider(DataTable dataSource, int pageIndex, int pageSize)
            : this(((IListSource)dataSource).GetList(), pageIndex, pageSize)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PageDataSourceProvider(IList dataSource, int pageIndex, int pageSize)
        {
            m_DataSource = dataSource;
            m_PageIndex = pageIndex;
            m_PageSize = pageSize;
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        public IList PageDataSource
        {
            get
            {
                // A list no longer than one page is returned as it is, whatever PageIndex holds.
                if (m_DataSource.Count <= m_PageSize)
                    return m_DataSource;

                // PageIndex is one-based here: 25 items, page 3 and size 10 give a start of 20 and
                // a length of 5. Page 0 gives a start of -10, which Array.Copy rejects.
                int startIndex = (PageIndex - 1) * PageSize;
                int length = PageSize;

                // A page past the end produces an empty array.
                if (startIndex > m_DataSource.Count - 1)
                {
                    startIndex = m_DataSource.Count - 1;
                    length = 0;
                }
                else
                {
                    length = (m_DataSource.Count - startIndex > m_PageSize
                                    ? m_PageSize
                                    : m_DataSource.Count - startIndex);
                }

                object[] pageData = new object[m_DataSource.Count];
                m_DataSource.CopyTo(pageData, 0);

                object[] returnData = new object[length];
                System.Array.Copy(pageData, startIndex, returnData, 0, length);

                return returnData;
            }
        }
    }
}
