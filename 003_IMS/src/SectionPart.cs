namespace IMS
{
    /// <summary>
    /// A part of an assessment section: an assessment item or a section. Each part writes its
    /// own element and reads it back.
    /// </summary>
    public abstract class SectionPart
    {
        public abstract string ToXML();
        public abstract void LoadXML(string xml);
    }
}
