/*
 * Holds one form value whose kind (FieldType) decides how SetValue normalizes input: booleans and
 * integers are converted, amounts are parsed, clamped at zero and rounded, and everything else is
 * upper-cased and trimmed to MaxLength. SetValue passes the result to the UpdateTagFields hook and
 * then raises ValueChanged. CopyValue, used when a master document pushes tagged values to its
 * children, assigns without conversion and skips that hook. Fields also feed an auto-complete list
 * by category and can carry a regex pattern.
 */
using System;
using System.Text.RegularExpressions;

namespace Pity
{
	public class Field
	{
        public Field()
		{
        }

        /// <summary>
        /// Passed as the sender document in ValueChanged arguments; it is never assigned in this
        /// class.
        /// </summary>
        protected Document m_document;

        /// <summary>
        /// Flags values combine, so ReadOnly | NotRequired is 3, while Normal and Default are both
        /// 0.
        /// </summary>
        [Flags]
        public enum FieldAttribute
        { 
            Normal = 0,
            Default = Normal,
            ReadOnly = 1,
            NotRequired = 2
        }

        /// <summary>
        /// Gives the name ReadWrite to the no-flags value Normal.
        /// </summary>
        public static class AttributeType
        {
            public const FieldAttribute ReadWrite = FieldAttribute.Normal;
        }

        /// <summary>
        /// Read by SetValue to choose the conversion. Only Boolean, Integer, Currency,
        /// ShortCurrency and Double have their own branches; every other type, SignedCurrency
        /// included, is stored as upper-case text.
        /// </summary>
        public enum FieldType
        { 
            String = 0,
            Currency,
            Double,
            SignedCurrency,
            ShortCurrency,
            Integer,
            Year,
            Date,
            Combo,
            US,
            Boolean,
            Nip,
            Regon,
            Pesel,
            NipPesel
        }

        /// <summary>
        ///     Kategoria do autouzupełniania
        /// </summary>
        public enum Kategoria
        {
            Imie,
            Nazwisko,
            DataUrodzenia,
            Kraj,
            Powiat,
            Gmina,
            Ulica,
            NrDomu,
            NrLokalu,
            Miasto,
            KodPocztowy,
            Poczta,
            Nip,
            Pesel,
            /// <summary>
            /// Fields with this category still call AddAutoCompleteText; any filtering on it
            /// happens in PageField.
            /// </summary>
            NieDotyczy //not use this category
        }

        public delegate void ValueChangedDelegate(PageFieldEventArgs arg);
        /// <summary>
        /// Raised by SetValue and by a matching CopyValue, with the field's Name and current value.
        /// </summary>
        public event ValueChangedDelegate ValueChanged;

        private string m_name;
        private int m_tabIndex;
        protected string m_tag;
        protected FieldType m_type = FieldType.String;
        protected FieldAttribute m_attribute = FieldAttribute.Normal;
        /// <summary>
        /// Limits only the text branch of SetValue; numeric and boolean values are not trimmed.
        /// </summary>
        protected int m_maxLength = 32767;
        protected object m_value = null;        
        /// <summary>
        /// Optional; GetAddedValue treats null as 0, but SetAddedValue expects it to be set.
        /// </summary>
        protected AddedField m_addedValue;
        protected Regex m_regex;
        protected Kategoria m_kategoria = Kategoria.NieDotyczy;

        public string Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }
        /// <summary>
        /// Called by SetValue after conversion so subclasses can spread the new value to fields
        /// sharing the tag. CopyValue does not call it, so a copied value goes no further.
        /// </summary>
        protected virtual void UpdateTagFields(string tag, object v)
        {
        }

        public int MaxLength
        {
            get { return m_maxLength; }
        }

        public FieldAttribute Attribute
        {
            get { return m_attribute; }
            set { m_attribute = value; }
        }

        public FieldType Type
        {
            get { return m_type; }
        }

        public int TabIndex
        {
            get { return m_tabIndex; }
            set { m_tabIndex = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public virtual object Value
        {
            get { return m_value; }
        }

        /// <summary>
        /// A null tag never matches, even when this field's tag is null too. The value is stored as
        /// given, with no type conversion or length limit.
        /// </summary>
        public void CopyValue(string tag, object v)
        {
            if (tag != null && tag == m_tag)
            {
                m_value = v;
                // Update state
                OnValueChanged();
            }
        }

        /// <summary>
        /// m_addedValue must be non-null, unlike in GetAddedValue.
        /// </summary>
        public virtual void SetAddedValue(double v)
        {
            m_addedValue.SetValue(v);
        }

        /// <summary>
        /// Casts the stored object to double, so the added value must hold a boxed double.
        /// </summary>
        public virtual double GetAddedValue()
        {
            double v = 0;
            if (m_addedValue != null)
                v = (double)m_addedValue.Value;

            return v;
        }

        /// <summary>
        /// The text and non-string branches require v to be non-null. Tag propagation and
        /// ValueChanged run even when a string amount fails to parse and the old value is kept.
        /// </summary>
        public virtual void SetValue(object v)
        {
            switch (m_type)
            {
                case FieldType.Boolean:
                    m_value = Convert.ToBoolean(v);
                    break;
                case FieldType.Integer:
                    m_value = Convert.ToInt32(v);
                    break;
                case FieldType.Currency:
                case FieldType.ShortCurrency:
                case FieldType.Double:
                    {
                        // Jezeli wpisany string to nieznany separator powoduje blad
                        if (v.GetType() == typeof(string))
                        {
                            // Tries "." as the decimal separator first, then ",". For example,
                            // "12.5" parses on the first try, while "12,345" fails it (thousands
                            // separators are not allowed by NumberStyles.Float) and becomes 12.345
                            // on the second.
                            System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                            provider.NumberDecimalSeparator = ".";
                            string sv = Convert.ToString(v);
                            double value;
                            // When both parses fail, m_value keeps its previous value.
                            if (double.TryParse(sv, System.Globalization.NumberStyles.Float, provider, out value) == false)
                            {
                                provider.NumberDecimalSeparator = ",";
                                sv = Convert.ToString(v);
                                if (double.TryParse(sv, System.Globalization.NumberStyles.Float, provider, out value) == true)
                                {
                                    // Negative amounts are clamped to 0. Parsed strings are not
                                    // rounded, unlike non-string input.
                                    if (value < 0)
                                        value = 0;

                                    m_value = value;
                                }
                            }
                            else
                            {
                                if (value < 0)
                                    value = 0;

                                m_value = value;
                            }
                        }
                        else
                        {
                            // Non-string input is converted, clamped at 0 and rounded to two
                            // decimals away from zero. For example, 7.125 becomes 7.13 and -3
                            // becomes 0.
                            double dv = Convert.ToDouble(v);
                            if (dv < 0)
                                dv = 0;

                            m_value = Math.Round(dv, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                    break;
                case FieldType.SignedCurrency:
                default:
                    // For example, "abc" with MaxLength 2 is stored as "AB".
                    string str = v.ToString().ToUpper();
                    m_value = str.Substring(0, Math.Min(str.Length, m_maxLength));
                    break;
            }

            UpdateTagFields(m_tag, m_value);
            OnValueChanged();
        }

        /// <summary>
        /// Adds the value to the auto-complete list of the field's category.
        /// </summary>
        public void AddAutoComplete()
        {
            // Uses the field's category and current value. PageField decides what to do with a
            // null value or the NieDotyczy category.
            PageField.AddAutoCompleteText(m_kategoria, m_value);
        }

        public void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                // Handlers get a new PageFieldEventArgs holding the owning document, the field's
                // Name and its current value.
                ValueChanged(new PageFieldEventArgs(m_document, Name, m_value));
            }
        }

        public void SetRegexPattern(string regex)
        {
            // The pattern is compiled straight away, so an invalid one throws ArgumentException
            // here.
            m_regex = new Regex(regex);
        }

        public string GetRegexPattern()
        {
            // SetRegexPattern must have been called first, because m_regex starts out null.
            return m_regex.ToString();
        }
	}

}
