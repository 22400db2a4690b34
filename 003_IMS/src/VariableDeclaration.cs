/*
 * Base for variable declarations, holding an identifier, cardinality, base type and default value
 * as plain settable properties; each subclass supplies its own ToXML and LoadXML, so the element
 * name and layout are decided there.
 */
namespace IMS
{
    /// <summary>
    /// What response and outcome declarations share: the variable's name, cardinality, base
    /// type and default value.
    /// </summary>
    public abstract class VariableDeclaration
    {
        private string _strIdentifier;
        private Cardinality _cardinality;
        private BaseType _baseType;
        private DefaultValue _defaultValue;

        public string Identifier
        {
            get { return _strIdentifier; }
            set { _strIdentifier = value; }
        }
        public Cardinality Cardinality
        {
            get { return _cardinality; }
            set { _cardinality = value; }
        }
        public BaseType BaseType
        {
            get { return _baseType; }
            set { _baseType = value; }
        }
        public DefaultValue DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        /// <summary>
        /// No property is checked here, so a subclass must handle any that are still null or
        /// default.
        /// </summary>
        public abstract string ToXML();
        public abstract void LoadXML(string xml);
    }
}
