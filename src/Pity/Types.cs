/*
 * Declares enums in the Pity namespace; some set explicit numbers, while others number implicitly
 * from zero.
 */
namespace Pity
{
    public enum WarningType
    {
        /// <summary>
        /// With Null at -1, the default value 0 of a WarningType is Info, not Null.
        /// </summary>
        Null = -1,
        Info = 0,
        Warning = 1,
        Error = 2,
        CriticalError = 3
    }

    public enum IdentyfikatorType
    {
        Null,
        Nip,
        Pesel
    }

    /// <summary>
    /// Implicit numbering gives PIT_36_Document the value 1 and Przelew_Document the value 24.
    /// </summary>
    public enum DocType
    {
        Null,
        PIT_36_Document,
        PIT_36L_Document,
        PIT_37_Document,
        PIT_38_Document,
        PIT_39_Document,
        PIT_40_Document,
        PIT_28_Document,
        PIT_B_Document,
        PIT_D_Document,
        PIT_O_Document,
        PIT_M_Document,
        PIT_Z_Document,
        PIT_ZG_Document,
        PIT_SSER_Document,
        PIT_28A_Document,
        PIT_28B_Document,
        PIT_2K_Document,
        NIP_1_Document,
        NIP_3_Document,
        NIP_B_Document,
        NIP_C_Document,
        UPL_1_Document,
        Ordzu_Document,
        Przelew_Document
    }

    public enum SposobRozliczenia
    {
        Null = 0,
        Indywidualnie = 1,
        ZMalzonkiem1 = 2,
        ZMalzonkiem2 = 3,
        Samotnie = 4
    }

    /// <summary>
    /// Null takes the implicit value 0, just below Wszystkie at 1.
    /// </summary>
    public enum OpcjaRozliczenia
    {
        Null,
        Wszystkie = 1,
        Podatnik = 2,
        Małzonek = 3
    }

    /// <summary>
    /// The values are not sequential; casting a member to int gives its number, such as 81 for
    /// Name.
    /// </summary>
    public enum TextDataLength
    {
        Name = 81,
        Surname = 30,
        City = 56,
        JednAdmin = 36,
        Street = 65,
        NrDomu = 9,
        NrLokalu = 10
    }
}
