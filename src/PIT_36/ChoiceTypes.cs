/*
 * Each enum names two XML elements. IncludeInSchema = false keeps these enums out of exported
 * schemas, as is usual for an XmlSerializer choice identifier that records which element a shared
 * field holds.
 */
namespace PIT_36
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
    public enum ItemChoiceType1
    {
        /// <summary>
        /// Names match XML element names exactly, so renaming one changes what is read or written.
        /// </summary>
        P_190,
        P_191,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
    public enum Item1ChoiceType
    {
        P_203,
        P_205,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
    public enum Item2ChoiceType
    {
        P_204,
        P_206,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
    public enum Item3ChoiceType
    {
        P_207,
        P_208,
    }
}
