using System.Collections.Generic;

namespace IMS
{
    /// <summary>
    /// A block element that holds flow content, such as a rubric block.
    /// </summary>
    public abstract class SimpleBlock
    {
        private List<IFlow> _block = new List<IFlow>();

        public List<IFlow> Block
        {
            get { return _block; }
        }

        public abstract string ToXML();
        public abstract void LoadXML(string xml);
    }
}
