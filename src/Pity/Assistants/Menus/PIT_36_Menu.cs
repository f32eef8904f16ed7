/*
 * Builds the navigation menu of the PIT-36 form assistant. Class attributes declare ten folders
 * and the links inside them; each link names a view type, may pass constructor parameters, and may
 * be tied to an attachment document type. The "Dochody z zagranicy" folder has no Link attribute.
 * Its entries are added at run time in CreateSubmenu, which appends one PIT-ZG link for each
 * PIT-ZG document held in Documents.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using Pity.Assistants;
using Pity.Assistants.Components;
using Pity.Assistants.Controls;
using Pity.Assistants.Components.Base;
using Pity.Assistants.Components.PIT_36;
using Pity.Assistants.Components.Attachments;
using Pity.Assistants.Components.Attachments.PIT_B;
using Pity.Assistants.Components.Attachments.PIT_D;
using Pity.Assistants.Components.Attachments.PIT_M;
using Pity.Assistants.Components.Attachments.PIT_O;
using Pity.Assistants.Components.Attachments.PIT_ZG;

namespace Pity.Assistants.Menus
{
  // Each folder takes an order number, a key and a caption. Link attributes and the AddLink call
  // in CreateSubmenu refer to a folder only by this key string, so the keys must match exactly.
  [Folder(1, "Pit36_Dane", "Dane podstawowe")]
  [Folder(2, "Pit36_Przychody", "Przychody")]
  [Folder(3, "Pit36_DochodyDzieci", "Dochody małoletnich dzieci", DocType = DocType.PIT_M_Document)]
  [Folder(4, "Pit36_DochodyZZagranicy", "Dochody z zagranicy", DocType = DocType.PIT_ZG_Document)]
  [Folder(5, "Pit36_OdliczeniaDochod", "Odliczenia od dochodu")]
  [Folder(6, "Pit36_OdliczeniaPodatek", "Odliczenia od podatku")]
  [Folder(7, "Pit36_ZwolnieniaStraty", "Zwolnienia i straty")]
  [Folder(8, "Pit36_ZaplataNadplata", "Kwota zapłaty / nadpłata")]
  [Folder(9, "Pit36_ZaliczkiOdsetki", "Zaliczki / odsetki")]
  [Folder(10, "Pit36_Zestawienie", "Zestawienie")]

  [Link(1, "Pit36_Dane", "danePodstawowe", "Dane podstawowe", ViewType = typeof(DanePodstawoweLayoutAssistantComponent), FirstElement = true)]
  [Link(2, "Pit36_Dane", "daneIdentyfikacyjne", "Dane identyfikacyjne", ViewType = typeof(DaneIdentyfikacyjneAssistantComponent))]
  [Link(3, "Pit36_Dane", "informacjeDodatkowe", "Informacje dodatkowe", ViewType = typeof(InformacjeDodatkoweLayoutAssistantComponent))]

  [Link(1, "Pit36_Przychody", "pr_Praca", "Z pracy", ViewType = typeof(PrzychodyAssistantComponent), Parameters = new Object[] { PrzychodyType.ZPracy })]
  [Link(2, "Pit36_Przychody", "pr_Emerytura", "Z emerytury", ViewType = typeof(PrzychodyAssistantComponent), Parameters = new Object[] { PrzychodyType.Emerytury })]
  [Link(3, "Pit36_Przychody", "pr_DzialalnoscGospodarcza", "Pozarolnicza działalność gospodarcza", ViewType = typeof(PIT_B_Control), DocType = DocType.PIT_B_Document)]
  [Link(4, "Pit36_Przychody", "pr_ProdukcjaRolna", "Z produkcji rolnej", ViewType = typeof(PrzychodyAssistantComponent), Parameters = new Object[] { PrzychodyType.ZProdukcjiRolnej })]
  [Link(5, "Pit36_Przychody", "pr_Dzialalnosc", "Działalność wykonywana osobiście", ViewType = typeof(PrzychodyAssistantComponent), Parameters = new Object[] { PrzychodyType.Dzialalnosc })]
  [Link(6, "Pit36_Przychody", "pr_Najem", "Najem lub dzierżawa", ViewType = typeof(PrzychodyAssistantComponent), Parameters = new Object[] { PrzychodyType.NajemDzierzawa })]
  [Link(7, "Pit36_Przychody", "pr_Prawa", "Prawa autorskie", ViewType = typeof(PrzychodyAssistantComponent), Parameters = new Object[] { PrzychodyType.Prawa })]
  [Link(8, "Pit36_Przychody", "pr_Inne", "Inne źródła przychodów", ViewType = typeof(PrzychodyAssistantComponent), Parameters = new Object[] { PrzychodyType.Inne })]

  [Link(1, "Pit36_DochodyDzieci", "dd_Renty", "Renty krajowe i zagraniczne", ViewType = typeof(PIT_M_Dochody), Parameters = new Object[] { "Renty krajowe i zagraniczne", PIT_M_Dochody_Type.Renty })]
  [Link(2, "Pit36_DochodyDzieci", "dd_Najem", "Najem lub dzierżawa", ViewType = typeof(PIT_M_Dochody), Parameters = new Object[] { "Najem i dzierżawa", PIT_M_Dochody_Type.NajemDzierzawa })]
  [Link(3, "Pit36_DochodyDzieci", "dd_PrawaMajatkowe", "Prawa majątkowe", ViewType = typeof(PIT_M_Dochody), Parameters = new Object[] { "Prawa majątkowe", PIT_M_Dochody_Type.PrawaMajatkowe })]
  [Link(4, "Pit36_DochodyDzieci", "dd_Inne", "Inne źródła dochodów", ViewType = typeof(PIT_M_Dochody), Parameters = new Object[] { "Inne źródła dochodów", PIT_M_Dochody_Type.Inne })]

  [Link(1, "Pit36_OdliczeniaDochod", "do_Spoleczne", "Ubezpieczenie społeczne", ViewType = typeof(PIT_36_OOD_SpoleczneLayoutComponent))]
  [Link(1, "Pit36_OdliczeniaDochod", "do_PitO", "PIT-O", ViewType = typeof(PIT_O_OdliczeniaOdDochodu), DocType = DocType.PIT_O_Document)]
  [Link(2, "Pit36_OdliczeniaDochod", "do_Darowizny", "Darowizny - informacje", ViewType = typeof(PIT_O_Darowizny), DocType = DocType.PIT_O_Document)]
  [Link(3, "Pit36_OdliczeniaDochod", "do_PitD", "PIT-D", ViewType = typeof(PIT_D_OdliczeniaOdDochodu), DocType = DocType.PIT_D_Document)]
  
  [Link(1, "Pit36_OdliczeniaPodatek", "po_Zdrowotne", "Ubezpieczenie zdrowotne", ViewType = typeof(PIT_36_OOP_ZdrowotneLayoutAssistantComponent))]
  [Link(2, "Pit36_OdliczeniaPodatek", "po_PitO", "PIT-O", ViewType = typeof(PIT_O_OdliczeniaOdPodatku), DocType = DocType.PIT_O_Document)]
  [Link(3, "Pit36_OdliczeniaPodatek", "po_PitD", "PIT-D", ViewType = typeof(PIT_D_OdliczeniaOdPodatku), DocType = DocType.PIT_D_Document)]
  [Link(4, "Pit36_OdliczeniaPodatek", "po_Dzieci", "Dzieci - informacje", ViewType = typeof(PIT_O_Dzieci), DocType = DocType.PIT_O_Document)]

  [Link(1, "Pit36_ZwolnieniaStraty", "zwolnieniaStraty", "Zwolnienia i straty", ViewType = typeof(PIT_36_ZwolnieniaStraty))]
  [Link(2, "Pit36_ZwolnieniaStraty", "zwiekszaniePodstawy", "Zwiększanie podstawy opodatkowania", ViewType = typeof(PIT_36_ZwiekszaniePodstawy))]

  [Link(1, "Pit36_ZaplataNadplata", "zaplataNadplata", "Zapłata / nadpłata", ViewType = typeof(PIT_36_ZaplataNadplata))]

  [Link(1, "Pit36_ZaliczkiOdsetki", "nalezneZaliczki", "Należne zaliczki", ViewType = typeof(PIT_36_NalezneZaliczki))]
  [Link(2, "Pit36_ZaliczkiOdsetki", "naliczoneOdsetki", "Naliczone odsetki", ViewType = typeof(PIT_36_NaliczoneOdsetki))]
  [Link(3, "Pit36_ZaliczkiOdsetki", "zryczltowanyPodatek", "Zryczałtowany podatek dochodowy", ViewType = typeof(PIT_36_ZryczaltowanyPodatek))]

  [Link(3, "Pit36_Zestawienie", "zalaczniki", "Informacje o załącznikach", ViewType = typeof(PIT_36_InformacjeZalaczniki), LastElement = true)]
  [Link(1, "Pit36_Zestawienie", "podsumowanie", "Podsumowanie", ViewType = typeof(PIT_36_Podsumowanie))]
  [Link(2, "Pit36_Zestawienie", "procent", "Wniosek o przekazanie 1%", ViewType = typeof(PrzekazaniePodatkuLayoutAssistantComponent))]
  public class PIT_36_Menu : BaseMenu
  {
    // This constructor passes only the navigation bar control to the base.
    public PIT_36_Menu(Controls.FoldersNavBarControl menu)
      : base(menu)
    { }
    // This constructor also hands the base the Documents collection, which CreateSubmenu reads to
    // find the PIT-ZG documents.
    public PIT_36_Menu(FoldersNavBarControl menu,Documents documents) : base(menu, documents) { }

    // Adds the variable part of the menu, whose length depends on how many PIT-ZG attachments
    // exist.
    protected override void CreateSubmenu()
    {
      // Runs the base submenu construction first, so the PIT-ZG links are added after it.
      base.CreateSubmenu();
      // Gets the PIT-ZG documents in the order Documents returns them; a link's parameter is a
      // position in this list.
      List<Document> list = Documents.GetDocuments(DocType.PIT_ZG_Document);
      // If the list is empty, the loop does not run and the foreign-income folder gets no links.
      int iter, size = list.Count;
      // The counter is one-based for captions and keys, and the parameter is iter - 1. With two
      // documents this gives "PIT-ZG (1)" with key "dzz_zg(1)" and index 0, then "PIT-ZG (2)" with
      // key "dzz_zg(2)" and index 1.
      for (iter = 1; iter <= size; ++iter)
      {
        // Each link opens a PIT_ZG_Control with its zero-based document index as the only
        // parameter.
        Menu.AddLink("Pit36_DochodyZZagranicy",
          new Link(string.Format("PIT-ZG ({0})", iter),
            string.Format("dzz_zg({0})", iter),
            DocType.PIT_ZG_Document,
            typeof(PIT_ZG_Control), new Object[] { iter - 1 }));
      }
    }
  }
}
