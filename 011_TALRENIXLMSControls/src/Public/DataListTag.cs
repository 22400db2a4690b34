/*
 * Builds an HTML string from Header, then the BindItem output for each element of DataSource, then
 * Footer, in that order. Elements get a one-based index, so the first call receives 1. A null
 * DataSource produces only the header and footer, and a null header or footer adds nothing.
 */
using TALRENIX.LMS.BusinessLogic.Public;
using System.Text;
using System.Collections.Generic;

namespace TALRENIX.LMS.Controls.Public
{
    public class DataListTag<T> : IDataBind
    {
        private string m_Header;
        private string m_Footer;

        private BindItem<T> m_BindItem;

        /// <summary>
        /// Typed and untyped constructors share this untyped field. GetHtml casts each element to T
        /// as it loops, so an element of another type throws InvalidCastException.
        /// </summary>
        private System.Collections.IEnumerable m_DataSource;


        public DataListTag() { }

        /// <summary>
        /// Leaves header and footer null, so GetHtml outputs only the bound items.
        /// </summary>
        public DataListTag(BindItem<T> bindItemFormat, IEnumerable<T> dataSource)
            : this(null, null, bindItemFormat, dataSource)
        { }

        public DataListTag(string header, string footer, BindItem<T> bindItemFormat, IEnumerable<T> dataSource)
        {
            m_Header = header;
            m_Footer = footer;
            m_BindItem = bindItemFormat;
            m_DataSource = dataSource;
        }

        public DataListTag(BindItem<T> bindItemFormat, System.Collections.IEnumerable dataSource)
            : this(null, null, bindItemFormat, dataSource)
        { }

        public DataListTag(string header, string footer, BindItem<T> bindItemFormat, System.Collections.IEnumerable dataSource)
        {
            m_Header = header;
            m_Footer = footer;
            m_BindItem = bindItemFormat;
            m_DataSource = dataSource;
        }

        public string Header
        {
            get
            {
                return m_Header;
            }
            set
            {
                m_Header = value;
            }
        }

        public string Footer
        {
            get
            {
                return m_Footer;
            }
            set
            {
                m_Footer = value;
            }
        }

        public BindItem<T> BindItem
        {
            get
            {
                return m_BindItem;
            }
            set
            {
                m_BindItem = value;
            }
        }

        public System.Collections.IEnumerable DataSource
        {
            get
            {
                return m_DataSource;
            }
            set
            {
                m_DataSource = value;
            }
        }

        public string GetHtml()
        {
            StringBuilder html = new StringBuilder();
            html.Append(m_Header);
            int index = 0;
            if (m_DataSource != null)
            {
                foreach (T item in m_DataSource)
                {
                    // The index is raised before the call, so numbering starts at 1.
                    index++;
                    html.Append(m_BindItem(item, index));
                }
            }
            html.Append(m_Footer);
            return html.ToString();
        }

        public IEnumerable<T> ConvertIEnumerable(System.Collections.IEnumerable iEnumerable)
        {
            List<T> ts = new List<T>();
            // Copies into a new list at once, casting each element to T; a null argument makes the
            // foreach throw.
            foreach (T item in iEnumerable)
            {
                ts.Add(item);
            }
            return ts;
        }

    }
}
