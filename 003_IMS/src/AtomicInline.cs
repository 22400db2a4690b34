namespace IMS
{
    /// <summary>
    /// An inline element without content of its own, such as an image. Label is the element
    /// name that ToXML writes.
    /// </summary>
    public abstract class AtomicInline
    {
        private string _strLabel;

        public string Label
        {
            get { return _strLabel; }
            set { _strLabel = value; }
        }

        public abstract string ToXML();
    }
}
