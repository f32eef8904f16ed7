/*
 * Describes the PIT-37 assistant's navigation menu through class attributes: five folders numbered
 * 1 to 5, each holding links numbered from 1 within that folder and tied to it by the folder key
 * string. Each link gives a key, a caption and the component type used as its view. Some links
 * also carry a document type, and the five income links share one component type, told apart by a
 * PrzychodyType value in their Parameters array. FirstElement and LastElement flag the opening and
 * closing links. The class itself adds no logic and hands construction and menu building to
 * BaseMenu.
 */
using Pity.Assistants.Controls;
using Pity.Assistants.Components.LayoutAssistants.Structured.PIT_37;
using Pity.Assistants.Components.Attachments.PIT_D;
using Pity.Assistants.Components.Attachments.PIT_O;
using Pity.Assistants.Components.PIT_37;
using Pity.Assistants.Components.Base;

namespace Pity.Assistants.Menus
{
    /* Dane sa odpowiednim atrybutami */
    [FolderAttribute(1, "Pit37_Dane", "Dane podstawowe")]
    [LinkAttribute(1, "Pit37_Dane", "danePodstawowe", "Dane podstawowe", ViewType = typeof(DanePodstawoweLayoutAssistantComponent), FirstElement = true)]
    [LinkAttribute(2, "Pit37_Dane", "danePodatnik", "Dane identyfikacyjne", ViewType = typeof(DaneIdentyfikacyjneAssistantComponent))]

    [FolderAttribute(2, "Pit37_Przychody", "Przychody")]
    [LinkAttribute(1, "Pit37_Przychody", "pr_Praca", "Z pracy", ViewType = typeof(PrzychodyAssistantComponent), Parameters = new object[] { PrzychodyType.ZPracy })]
    [LinkAttribute(2, "Pit37_Przychody", "pr_Emerytury", "Z emerytury", ViewType = typeof(PrzychodyAssistantComponent), Parameters = new object[] { PrzychodyType.Emerytury })]
    [LinkAttribute(3, "Pit37_Przychody", "pr_Dzialalnosc", "Działalność wykonywana osobiście", ViewType = typeof(PrzychodyAssistantComponent), Parameters = new object[] { PrzychodyType.Dzialalnosc })]
    [LinkAttribute(4, "Pit37_Przychody", "pr_Prawa", "Prawa autorskie", ViewType = typeof(PrzychodyAssistantComponent), Parameters = new object[] { PrzychodyType.Prawa })]
    [LinkAttribute(5, "Pit37_Przychody", "pr_Inne", "Inne źródła przychodów", ViewType = typeof(PrzychodyAssistantComponent), Parameters = new object[] { PrzychodyType.Inne })]

    [FolderAttribute(3, "Pit37_OdliczeniaDochod", "Odliczenia od dochodu")]
    [LinkAttribute(1, "Pit37_OdliczeniaDochod", "do_Spoleczne", "Ubezpieczenie społeczne", ViewType = typeof(PIT_37_OOD_SpoleczneLayoutAssistantLayout))]
    [LinkAttribute(2, "Pit37_OdliczeniaDochod", "do_PitO", "PIT-O", DocType.PIT_O_Document, ViewType = typeof(PIT_O_OdliczeniaOdDochodu))]
    [LinkAttribute(3, "Pit37_OdliczeniaDochod", "do_Darowizny", "Darowizny - informacje", DocType.PIT_O_Document, ViewType = typeof(PIT_O_Darowizny))]
    [LinkAttribute(4, "Pit37_OdliczeniaDochod", "do_PitD", "PIT-D", DocType.PIT_D_Document, ViewType = typeof(PIT_D_OdliczeniaOdDochodu))]

    [FolderAttribute(4, "Pit37_OdliczeniaPodatek", "Odliczenia od podatku")]
    [LinkAttribute(1, "Pit37_OdliczeniaPodatek", "po_Zdrowotne", "Ubezpieczenie zdrowotne", ViewType = typeof(PIT_37_OOP_ZdrowotneLayoutAssistantComponent))]
    [LinkAttribute(2, "Pit37_OdliczeniaPodatek", "po_PitO", "PIT-O", DocType.PIT_O_Document, ViewType = typeof(PIT_O_OdliczeniaOdPodatku))]
    [LinkAttribute(3, "Pit37_OdliczeniaPodatek", "po_PitD", "PIT-D", DocType.PIT_D_Document, ViewType = typeof(PIT_D_OdliczeniaOdPodatku))]
    [LinkAttribute(4, "Pit37_OdliczeniaPodatek", "po_Dzieci", "Dzieci - informacje", DocType.PIT_O_Document, ViewType = typeof(PIT_O_Dzieci))]

    [FolderAttribute(5, "Pit37_Zestawienie", "Zestawienie")]
    [LinkAttribute(1, "Pit37_Zestawienie", "podsumowanie", "Podsumowanie", ViewType = typeof(PIT_37_Podsumowanie))]
    [LinkAttribute(2, "Pit37_Zestawienie", "procent", "Wniosek o przekazanie 1%", ViewType = typeof(PrzekazaniePodatkuLayoutAssistantComponent))]
    [LinkAttribute(3, "Pit37_Zestawienie", "zalaczniki", "Informacje o załącznikach", ViewType = typeof(PIT_37_InformacjeZalaczniki), LastElement = true)]

    public class PIT_37_Menu : BaseMenu
    {

        // Passes only the nav bar control to BaseMenu, for callers that have no Documents set to
        // supply.
        public PIT_37_Menu(FoldersNavBarControl menu) : base(menu) { }

        // Also hands a Documents set to BaseMenu along with the nav bar control.
        public PIT_37_Menu(FoldersNavBarControl menu, Documents documents) : base(menu, documents) { }

        // Adds nothing beyond the base call, so the menu built is whatever BaseMenu produces for
        // this type; the folder and link layout itself lives in the attributes above the class.
        public override void CreateMenu()
        {
            base.CreateMenu();
        }


    }
}
