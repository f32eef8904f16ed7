
/*
 * Defines a five-member enum whose last member, Null, equals 4.
 */
namespace Pity.Assistants.Components.Attachments.PIT_M
{
    public enum PIT_M_Dochody_Type
    {
        Renty,
        NajemDzierzawa,
        PrawaMajatkowe,
        Inne,
        Null
    }
}
