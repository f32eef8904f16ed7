namespace Pity
{
    /// <summary>
    /// Część kwoty pola dodana z załączników (Field.SetAddedValue/GetAddedValue); zaczyna od 0.
    /// </summary>
    public class AddedField : Field
    {
        public AddedField()
        {
            m_type = FieldType.Currency;
            m_value = 0.0;
        }
    }
}
