/*
 * Holds one option of a choice question: an ID, its content text and a Fixed flag, each stored in
 * a private field that its property reads and writes without checks.
 */
namespace QTM
{
    /// <summary>
    /// 选择题选项
    /// </summary>
    public class ChoiceItem
    {
        private string _strID;
        private string _strContent;
        private bool _bolFixed;
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get
            {
                return this._strID;
            }
            set
            {
                this._strID = value;
            }
        }
        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            get
            {
                return this._strContent;
            }
            set
            {
                this._strContent = value;
            }
        }
        public bool Fixed
        {
            get
            {
                return _bolFixed;
            }
            set
            {
                _bolFixed = value;
            }
        }
        public ChoiceItem()
            : base()
        {
        }
        /// <summary>
        /// Fixed stays false here; only the three-argument constructor or the setter changes it.
        /// </summary>
        public ChoiceItem(string ID, string Content)
            : base()
        {
            this._strID = ID;
            this._strContent = Content;
        }

        public ChoiceItem(string ID, string Content, bool Fixed)
            : base()
        {
            this._strID = ID;
            this._strContent = Content;
            this._bolFixed = Fixed;
        }
    }
}
