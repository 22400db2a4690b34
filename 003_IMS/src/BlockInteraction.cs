namespace IMS
{
    /// <summary>
    /// An interaction that stands as a block of the item body, with an optional prompt. Label is
    /// the element name that the interaction writes.
    /// </summary>
    public abstract class BlockInteraction : IFlow
    {
        private string _strID;
        private string _strLabel;
        private string _strResponseIdentifier;
        private Prompt _prompt;

        public string ID
        {
            get { return _strID; }
            set { _strID = value; }
        }
        public string Label
        {
            get { return _strLabel; }
            set { _strLabel = value; }
        }
        /// <summary>
        /// The response declaration that this interaction fills
        /// </summary>
        public string ResponseIdentifier
        {
            get { return _strResponseIdentifier; }
            set { _strResponseIdentifier = value; }
        }
        public Prompt Prompt
        {
            get { return _prompt; }
            set { _prompt = value; }
        }

        public abstract string ToXML();
        public abstract void LoadXML(string xml);
    }
}
