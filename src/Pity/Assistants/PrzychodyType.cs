/*
 * Defines an enum with explicit values 0 through 9, where Null is 0 and therefore the default.
 */
namespace Pity.Assistants
{
    public enum PrzychodyType
    {
        Null = 0,
        ZPracy = 1,
        Emerytury = 2,
        Dzialalnosc = 3,
        Prawa = 4,
        Inne = 5,
        DzialalnoscPozarolnicza = 6,
        ZProdukcjiRolnej = 7,
        NajemDzierzawa = 8,
        Razem = 9
    }
}
