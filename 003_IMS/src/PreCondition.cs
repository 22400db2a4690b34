/*
 * Wraps a single Expression behind a get/set property with no other behaviour.
 */
namespace IMS
{
    public class PreCondition
    {
        private Expression _Expression;

        public Expression Expression
        {
            get { return _Expression; }
            set { _Expression = value; }
        }
    }
}
