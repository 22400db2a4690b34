/*
 * Plain pair of strings, an identifier and a value, that can be created empty and filled through
 * the properties, or set at once by the two-argument constructor.
 */
using System;

namespace QTM
{
    public class SubChoiceAnswer:Object
    {
        private String _id;
        private String _value;
        public SubChoiceAnswer() { }
        public SubChoiceAnswer(string id, string value)
        {
            _id = id;
            _value = value;
        }
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
