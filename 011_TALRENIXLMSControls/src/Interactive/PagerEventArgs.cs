/*
 * Event arguments carrying a requested page index and page size, from which a start row is
 * derived; e.g. index 3 with size 20 gives StartRowIndex 60.
 */
using System;

namespace TALRENIX.LMS.Controls.Interactive
{
    public class PagerEventArgs : EventArgs                                            
    {
        private int _newPageIndex;
        private int _pageSize;

        public PagerEventArgs(int pageIndex, int pageSize)
        {
            _newPageIndex = pageIndex;
            _pageSize = pageSize;
        }

        public int NewPageIndex
        {
            get { return _newPageIndex; }
        }

        public int PageSize
        {
            get { return _pageSize; }
        }

        public int StartRowIndex
        {
            get { return NewPageIndex * PageSize; }
        }
    }
}
