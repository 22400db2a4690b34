using System.Collections.Generic;

namespace IMS
{
    /// <summary>
    /// A variable of an item session, with its values in order.
    /// </summary>
    public abstract class ItemVariable
    {
        private string _strIdentifier;
        private IList<Value> _value = new List<Value>();

        public string Identifier
        {
            get { return _strIdentifier; }
            set { _strIdentifier = value; }
        }
        public IList<Value> Value
        {
            get { return _value; }
        }

        public abstract string ToXML();
    }
}
